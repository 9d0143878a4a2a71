/*
 * Stand-in for SendARP of iphlpapi.dll (the Windows IP Helper API), which Mono does not have.
 * Built to libiphlpapi.so (stubs/lan.sh up); Mono loads it for TerminalSearch's
 * DllImport("iphlpapi.dll") from the program's folder or from LD_LIBRARY_PATH.
 *
 * SendARP(dstIp, srcIp, mac, macLen): dstIp is an IPv4 address in network byte order. A UDP
 * datagram to the address makes the kernel resolve it; the answer is read from /proc/net/arp.
 * Returns 0 with the MAC in mac (and 6 in *macLen) when the neighbour entry is complete within
 * about a second, else a non-zero error. srcIp is not used: the callers pass 0 and the kernel
 * chooses the interface.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_GEN_FAILURE 31
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87

#define ATF_COM 0x02       /* /proc/net/arp flag: entry complete */
#define POLL_COUNT 20
#define POLL_INTERVAL_US 50000

/* Looks the address up in /proc/net/arp; 1 and the MAC when its entry is complete. */
static int read_arp_entry(const char *ip, unsigned char *hw)
{
    FILE *f = fopen("/proc/net/arp", "r");
    char line[256], addr[64], mac[64];
    unsigned int type, flags, b[6];
    int found = 0;

    if (f == NULL)
        return 0;
    fgets(line, sizeof line, f); /* header */
    while (!found && fgets(line, sizeof line, f) != NULL) {
        if (sscanf(line, "%63s %x %x %63s", addr, &type, &flags, mac) != 4 || strcmp(addr, ip) != 0)
            continue;
        if ((flags & ATF_COM) == 0)
            continue;
        if (sscanf(mac, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) == 6) {
            for (int i = 0; i < 6; i++)
                hw[i] = (unsigned char)b[i];
            found = 1;
        }
    }
    fclose(f);
    return found;
}

int SendARP(int dstIp, int srcIp, unsigned char *mac, int *macLen)
{
    struct sockaddr_in dst;
    unsigned char hw[6];
    char ip[INET_ADDRSTRLEN];
    int s;

    (void)srcIp;
    if (mac == NULL || macLen == NULL || *macLen < 6)
        return ERROR_INVALID_PARAMETER;

    memset(&dst, 0, sizeof dst);
    dst.sin_family = AF_INET;
    dst.sin_port = htons(9); /* discard */
    dst.sin_addr.s_addr = (in_addr_t)dstIp;
    inet_ntop(AF_INET, &dst.sin_addr, ip, sizeof ip);

    s = socket(AF_INET, SOCK_DGRAM, 0);
    if (s < 0)
        return ERROR_GEN_FAILURE;
    if (sendto(s, "", 0, 0, (struct sockaddr *)&dst, sizeof dst) < 0) {
        close(s);
        return ERROR_BAD_NET_NAME;
    }
    close(s);

    for (int i = 0; i < POLL_COUNT; i++) {
        usleep(POLL_INTERVAL_US);
        if (read_arp_entry(ip, hw)) {
            memcpy(mac, hw, 6);
            *macLen = 6;
            return NO_ERROR;
        }
    }
    return ERROR_BAD_NET_NAME;
}
