using System;
using System.Runtime.InteropServices;

namespace GammaControlv4;

/// <summary>
/// Class <c>gammacorrection</c> handles importing the gamma ramp functions in the gdi32.dll windows library.
/// This class has methods for both the retrieval and setting of the screen's gamma correction values.
/// </summary>
class gammacorrection
{

    /// <summary>
    /// This holds three ramps of 256 values in red, green, blue order, and each call to GetGamma
    /// overwrites it.
    /// </summary>
    private static UInt16[] _RampSaved = new UInt16[768];

    // retrieve the gamma ramp of the screen.
    [DllImport("gdi32.dll", EntryPoint = "GetDeviceGammaRamp")]
    private static extern bool GetDeviceGamma(IntPtr hdc, UInt16[] lpRamp);

    // set the gamma ramp of the screen.
    [DllImport("gdi32.dll", EntryPoint = "SetDeviceGammaRamp")]
    private static extern bool SetDeviceGamma(IntPtr hdc, UInt16[] lpRamp);


    /// <summary>
    /// method <c>GetGamma</c> Retrieves the gamma ramp for the screen.
    /// It computes the average gamma of each of the 3 ramps and returns the one of the red ramp.
    /// </summary>
    public static float GetGamma()
    {

        // retrieve a handle to the screen's device context.
        IntPtr DC = NativeMethods.GetDC(IntPtr.Zero);

        // call the windows method to update the array with the gamma values in the os. This does not set the gamma values just updates our global array with the current gamma values from windows.
        bool Retrieved = GetDeviceGamma(DC, _RampSaved);

        // release our handle on the device context.
        NativeMethods.ReleaseDC(IntPtr.Zero, DC);

        // when windows gives no ramp, the array holds no current values to compute a gamma from.
        if (!Retrieved) return float.NaN;


        // initialize a Float array of 3 values one for each of our Gamma Ramps and set each of them to a baseline value of 1.
        float[] NewGamma = { 1, 1, 1 };

        // the array of 768 uint16 values holds 3 ramps of 256 values:
        // R values in [0..255], G values in [256..511], B values in [512..767]
        // iterate through 3 vectors of 256 values
        for (int i = 0; i < 3; i++)
        {
            // declare an aggregate for the current iteration Ramp.
            float TotalGamma = 0;

            // a counter to store the total numer of values we are summing against for this iteration.
            int TotalConsidered = 0;

            // offset the index for the vector which can be considered a 256 value chunk of the 
            // array.
            int Offset = 256 * i;

            // the index after the last value of the vector.
            int Count = Offset + 256;

            // iterate for each of k values in each vector.
            for (int k = Offset; k < Count; k++)
            {
                // A zero ramp value is skipped because its logarithm is infinite, and so is the
                // last position, whose logarithm is 0. If every value in a channel is skipped,
                // the average is 0 divided by 0, which gives NaN.
                if (k % 256 != 255 && _RampSaved[k] != 0)
                {
                    // For each Value in the vector calculate the gamma as the log of the
                    // ramp value / 65535 over the log of (the position in the vector + 1) / 256,
                    // the two that SetGamma raises and scales.

                    double Position = (k % 256 + 1) / 256D;
                    // Dividing by 65535 keeps the ratio at most 1, so its logarithm is at most 0 like
                    // the logarithm of the position, and the quotient is a positive exponent.
                    double Value = _RampSaved[k] / 65535D;
                    // This solves value = position ^ gamma for gamma. For example, a value of
                    // 32768 at index 127 gives 0.5 over 0.5, so log(0.5) / log(0.5) = 1.
                    float n = (float)(Math.Log(Value) / Math.Log(Position));

                    // increment the total gamma value with the value of the log.
                    TotalGamma += n;

                    // increment the count of how many elements we have considered. 
                    TotalConsidered++;
                }
            }
            // set the gamma of this ramp to the average.
            NewGamma[i] = TotalGamma / TotalConsidered;
        }
        // return the gamma of the red ramp.
        return NewGamma[0];
    }
    /// <summary>
    /// method <c>SetGamma</c> sets the gamma ramp for the screen. The parameter <Gamma> is the exponent of
    /// the gamma equation. We loop through the 256 entries of the ramp and apply the equation
    /// rounding each one and clamping it to the range of a 16 bit value. The same ramp is used for the
    /// red, green and blue values. It returns false when windows refuses the ramp.
    /// </summary>
    public static bool SetGamma(float Gamma)
    {
        // create a 768 element 16bit unsigned int array holding the R, G and B ramps of 256 values each.
        UInt16[] GammaArray = new UInt16[768];

        //gamma | Colour = 65535 * ((Index + 1) / 256) ^ gamma 
        for (int i = 0; i < 256; i++)
        {

            // write the same value to the R, G and B ramps at once, at the index i
            // plus multiples of 256.
            GammaArray[(0 * 256) + i] = GammaArray[(1 * 256) + i] = GammaArray[(2 * 256) + i] = (UInt16)Math.Min(65535, Math.Max(0, Math.Pow((i + 1) / 256F, Gamma) * 65535 + 0.5));

        }

        // retrieve the handle for the device we are going to set the gamma ramp on again.
        IntPtr DC = NativeMethods.GetDC(IntPtr.Zero);

        // call the windows gamma function to set the ramp as a result of our calculations so that it adjusts the
        // system gamma correction.
        bool Applied = SetDeviceGamma(DC, GammaArray);

        // release our handle on the device again. 
        NativeMethods.ReleaseDC(IntPtr.Zero, DC);

        // return whether windows took the ramp; a driver refuses one that strays too far from the identity ramp.
        return Applied;
    }

}
