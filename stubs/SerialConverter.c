/* Stand-in for a serial CAN converter on a COM port: answers the utility's live check over a pty.
 *
 * Start it in the program's folder, e.g. "./serialconverter COM5 init I-7530 &"; it links ./COM5 to a pseudo-terminal
 * (Mono on Linux opens the port name "COM5" relative to the current folder). Modes:
 *   running   "#PM" -> "!P" + name,        "#A" -> "!RUN"
 *   init      "#PM" -> "!P" + name + CS,   "#A" -> "!S" + CS
 *   checksum  commands must end in their CS, else "?3" + CS; "#PMC0" -> "!P" + name + CS, "#A64" -> "!R" + CS
 * CS is the low byte of the sum of the characters before it, two upper-case hex digits. Every reply ends with CR;
 * an unknown command gets "?0" (+ CS in init and checksum mode). Replies are never shorter than two characters,
 * because the utility checks the last two characters of every reply. SIGINT/SIGTERM remove the link.
 * Built by stubs/stubs.targets into the executable serialconverter. */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

enum { RUNNING, INIT, CHECKSUM };

static char link_name[256];

static void on_signal(int sig)
{
    (void)sig;
    unlink(link_name);
    _exit(0);
}

/* Appends the two-digit checksum of s to s. */
static void add_checksum(char *s)
{
    unsigned sum = 0;
    for (const char *p = s; *p; p++)
        sum += (unsigned char)*p;
    sprintf(s + strlen(s), "%02X", sum & 0xFFu);
}

/* Strips a valid trailing checksum from cmd; returns 0 (cmd unchanged) if there is none. */
static int strip_checksum(char *cmd)
{
    size_t n = strlen(cmd);
    char check[3];
    unsigned sum = 0;
    if (n < 3)
        return 0;
    for (size_t i = 0; i < n - 2; i++)
        sum += (unsigned char)cmd[i];
    snprintf(check, sizeof check, "%02X", sum & 0xFFu);
    if (strcmp(check, cmd + n - 2) != 0)
        return 0;
    cmd[n - 2] = '\0';
    return 1;
}

static void answer(int mode, const char *name, char *cmd, char *reply)
{
    int had_cs = strip_checksum(cmd);
    if (mode == CHECKSUM && !had_cs)
        strcpy(reply, "?3");
    else if (strcmp(cmd, "#PM") == 0)
        snprintf(reply, 200, "!P%s", name);
    else if (strcmp(cmd, "#A") == 0)
        strcpy(reply, mode == RUNNING ? "!RUN" : mode == INIT ? "!S" : "!R");
    else
        strcpy(reply, "?0");
    if (mode != RUNNING)
        add_checksum(reply);
    strcat(reply, "\r");
}

int main(int argc, char **argv)
{
    int mode;
    if (argc != 4 || strlen(argv[1]) > sizeof link_name - 1 || strlen(argv[3]) > 150) {
        fprintf(stderr, "usage: %s COMn init|running|checksum ModuleName\n", argv[0]);
        return 2;
    }
    if (strcmp(argv[2], "running") == 0)
        mode = RUNNING;
    else if (strcmp(argv[2], "init") == 0)
        mode = INIT;
    else if (strcmp(argv[2], "checksum") == 0)
        mode = CHECKSUM;
    else {
        fprintf(stderr, "serialconverter: mode must be init, running or checksum\n");
        return 2;
    }

    int master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) {
        perror("serialconverter: pty");
        return 1;
    }
    const char *slave_name = ptsname(master);
    /* Held open so that reading the master does not fail with EIO while the utility has the port closed. */
    int slave = slave_name ? open(slave_name, O_RDWR | O_NOCTTY) : -1;
    struct termios tio;
    if (slave < 0 || tcgetattr(slave, &tio) != 0) {
        perror("serialconverter: slave");
        return 1;
    }
    cfmakeraw(&tio);
    cfsetispeed(&tio, B115200);
    cfsetospeed(&tio, B115200);
    tcsetattr(slave, TCSANOW, &tio);

    strcpy(link_name, argv[1]);
    unlink(link_name);
    if (symlink(slave_name, link_name) != 0) {
        perror("serialconverter: symlink");
        return 1;
    }
    signal(SIGINT, on_signal);
    signal(SIGTERM, on_signal);
    fprintf(stderr, "serialconverter: %s -> %s, %s mode, module %s\n", link_name, slave_name, argv[2], argv[3]);

    char cmd[256], reply[256];
    size_t len = 0;
    for (;;) {
        char c;
        ssize_t n = read(master, &c, 1);
        if (n <= 0) {
            if (n < 0 && errno != EINTR && errno != EIO && errno != EAGAIN) {
                perror("serialconverter: read");
                break;
            }
            usleep(10000);
            continue;
        }
        if (c == '\n')
            continue;
        if (c != '\r') {
            if (len < sizeof cmd - 1)
                cmd[len++] = c;
            continue;
        }
        cmd[len] = '\0';
        len = 0;
        fprintf(stderr, "serialconverter: got \"%s\"", cmd);
        answer(mode, argv[3], cmd, reply);
        fprintf(stderr, ", answer \"%.*s\"\n", (int)strlen(reply) - 1, reply);
        if (write(master, reply, strlen(reply)) < 0)
            perror("serialconverter: write");
    }
    unlink(link_name);
    return 1;
}
