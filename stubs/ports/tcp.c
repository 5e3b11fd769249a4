/*
 * Stand-in for HT_TCPLib.dll, the maker's TCP/IP library. CHTTcpLib (006) talks to the instrument
 * over its own .NET socket and hands this library the connected socket (HT_TCPLib_SetInterface);
 * the stand-in keeps the handle per device index. The instrument on the other side of the socket is
 * the loopback instrument server (stubs/instrument/server.c).
 */
#include <stdint.h>

#define MAX_CONNECTIONS 16

static uint64_t sockets[MAX_CONNECTIONS];

long HT_TCPLib_SetInterface(short devIdx, uint64_t socket)
{
    if (devIdx < 0 || devIdx >= MAX_CONNECTIONS) return (long)0xE0000002;
    sockets[devIdx] = socket;
    return 0;
}
