/* Stand-in for the display module (a device). It makes a pseudo-terminal pair, links the tool's
 * end as COM3 in the folder it runs in and plays the module's side of the link: 'S' every 500 ms
 * until the tool answers 'P', then '$' every 300 ms, and 'S' again when no '$' echo came for 2 s.
 * It prints one line for each frame it reads and one when the tool closes the link. */
#define _DEFAULT_SOURCE
#define _XOPEN_SOURCE 600
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define FRAME_SIZE 62

static volatile sig_atomic_t running = 1;

static void stop(int sig)
{
    running = 0;
}

static long now_ms(void)
{
    struct timespec t;

    clock_gettime(CLOCK_MONOTONIC, &t);
    return (t.tv_sec * 1000) + (t.tv_nsec / 1000000);
}

/* The command text up to the first '\0', then whether ';' sits at 59 and 60 and 61 hold the XOR of
 * indexes 1 to 58 as two upper-case hex digits. */
static void print_frame(const char *frame)
{
    char command[FRAME_SIZE];
    char checksum[3];
    int sum = 0;

    for (int i = 1; i < 59; i++)
    { sum ^= (unsigned char)frame[i]; }
    snprintf(checksum, sizeof checksum, "%02X", sum);
    memcpy(command, frame + 1, 58);
    command[58] = '\0';

    printf("Frame: %s   ';' %s, checksum %s\n", command, (frame[59] == ';') ? "ok" : "MISSING",
           (memcmp(frame + 60, checksum, 2) == 0) ? "ok" : "WRONG");
}

int main(void)
{
    int master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
    int slave;
    struct termios raw;
    char frame[FRAME_SIZE];
    int length = 0;                 /* Characters of the frame read so far, 0 while none is open */
    int linked = 0;
    long last_sent = 0, last_echo = 0, now;
    unsigned char c;

    if ((master < 0) || (grantpt(master) < 0) || (unlockpt(master) < 0))
    { perror("pseudo-terminal"); return 1; }

    /* The module keeps the tool's end open too, so the line stays up while the tool restarts. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);

    unlink("COM3");
    if (symlink(ptsname(master), "COM3") < 0)
    { perror("COM3"); return 1; }

    signal(SIGINT, stop);
    signal(SIGTERM, stop);
    setvbuf(stdout, NULL, _IOLBF, 0);
    printf("Display module on COM3.\n");

    while (running)
    {
        struct pollfd p = { master, POLLIN, 0 };

        if ((poll(&p, 1, 20) > 0) && (read(master, &c, 1) == 1))
        {
            /* While linked a 'P' opens a frame, or "PE\r\n" when the tool closes the link. */
            if (length > 0)
            {
                frame[length++] = c;
                if ((length == 4) && (memcmp(frame, "PE\r\n", 4) == 0))
                {
                    printf("The tool closed the link.\n");
                    length = 0;
                    linked = 0;
                }
                else if (length == FRAME_SIZE)
                {
                    print_frame(frame);
                    length = 0;
                }
            }
            else if (c == 'P')
            {
                if (linked) { frame[length++] = c; }
                else { linked = 1; last_echo = now_ms(); printf("Linked.\n"); }
            }
            else if (c == '$')
            { last_echo = now_ms(); }
        }

        now = now_ms();
        if (linked && (now - last_echo >= 2000))
        {
            printf("No echo for 2 s, waiting for the tool.\n");
            linked = 0;
        }
        if (now - last_sent >= (linked ? 300 : 500))
        {
            write(master, linked ? "$" : "S", 1);
            last_sent = now;
        }
    }

    unlink("COM3");
    close(slave);
    close(master);
    return 0;
}
