/* Stand-in for the Windows display calls of gdi32.dll and user32.dll that GammaControlv4 makes
 * through DllImport (mapped here by Mono's dllmap in App.config). There is no display whose gamma
 * it could set: it keeps the last gamma ramp set and reports on standard error what would have
 * reached the display. Like a display driver, it refuses a ramp that strays too far from the
 * identity ramp: here, by more than half the range at any entry. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static uint16_t ramp[768];
static int ramp_set; /* until a ramp is set, the display has the identity ramp */

/* The identity ramp's entry i: each channel runs from 0 to 65535 in 256 even steps. */
static int identity(int i) { return (i % 256) * 257; }

/* The screen's device context: any handle that is not zero. */
void *GetDC(void *hwnd) { return (void *)1; }

int ReleaseDC(void *hwnd, void *hdc) { return 1; }

int GetDeviceGammaRamp(void *hdc, uint16_t *out)
{
    for (int i = 0; i < 768; i++)
        out[i] = ramp_set ? ramp[i] : identity(i);
    return 1;
}

int SetDeviceGammaRamp(void *hdc, const uint16_t *in)
{
    for (int i = 0; i < 768; i++)
        if (abs(in[i] - identity(i)) > 32768)
        {
            fprintf(stderr, "display: gamma ramp refused, entry %d: %u\n", i, in[i]);
            return 0;
        }
    memcpy(ramp, in, sizeof ramp);
    ramp_set = 1;
    fprintf(stderr, "display: gamma ramp set, entries 0, 64, 127, 191, 255: %u %u %u %u %u\n",
            in[0], in[64], in[127], in[191], in[255]);
    return 1;
}

int SendMessage(int hwnd, int msg, int wparam, int lparam)
{
    /* WM_SYSCOMMAND with SC_MONITORPOWER: lParam 2 turns the monitor off, 1 to low power */
    if (msg == 0x0112 && wparam == 0xF170)
        fprintf(stderr, "display: monitor power message, lParam %d\n", lparam);
    return 0;
}
