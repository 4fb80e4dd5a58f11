/*
 * Stand-in for the Windows desktop's user32.dll, which Mono lacks: built as libuser32.so and found
 * by Mono through LD_LIBRARY_PATH for [DllImport("user32.dll")]. Only SystemParametersInfo with
 * SPI_SETDESKWALLPAPER (0x14): it records the wallpaper path it is given in the file
 * $HOME/.user32_wallpaper (so a run shows which picture was set) and returns 1.
 */
#include <stdio.h>
#include <stdlib.h>

#define SPI_SETDESKWALLPAPER 0x14

int SystemParametersInfo(unsigned uiAction, unsigned uiParam, const char *pvParam, unsigned fWinIni)
{
    char datei[4096];
    FILE *f;

    if (uiAction != SPI_SETDESKWALLPAPER)
        return 0;
    snprintf(datei, sizeof datei, "%s/.user32_wallpaper", getenv("HOME") ? getenv("HOME") : ".");
    f = fopen(datei, "w");
    if (f == NULL)
        return 0;
    fprintf(f, "%s\n", pvParam ? pvParam : "");
    fclose(f);
    return 1;
}
