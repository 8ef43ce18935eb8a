/* Stand-in for the thermometer driver GMH3x32E.dll (a device): the calls the toolbox makes, with
 * the temperature read from the environment variable GMH_TEMPERATURE (degrees C, default 20).
 * Built with gcc as libGMH3x32E.so; App.config maps GMH3x32E.dll to it for Mono. */
#include <stdlib.h>

static short open_port = -1;

/* Opens the thermometer on a COM port number; 2 means connected. */
short UniversalOpenCom(short port, unsigned int baud, short converter, short parity, short stopbits)
{
    (void)baud; (void)converter; (void)parity; (void)stopbits;
    if (port < 0)
        return -1;
    open_port = port;
    return 2;
}

short GMH_CloseCom(void)
{
    open_port = -1;
    return 0;
}

/* Code 0 reads the current display value into *value; without an open port nothing is read. */
short GMH_Transmit(short address, short code, short *priority, double *value, int *integer)
{
    const char *text = getenv("GMH_TEMPERATURE");
    (void)address; (void)integer;
    if (open_port < 0 || code != 0)
        return -1;
    *priority = 0;
    *value = text ? atof(text) : 20.0;
    return 0;
}
