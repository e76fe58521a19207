/*
 * Stand-in for the printer's motion controller at the other end of the serial cable.
 *
 * Opens a pseudo-terminal, links it under a port name Mono's SerialPort.GetPortNames() lists
 * (default /dev/ttyUSB77), and answers the way Repetrel/src/SerialCommTool.cs and
 * view/PrintPanel*.cs expect:
 *   - one ACK byte 0x06 per line received (held back while paused),
 *   - 0x07 in answer to a ping 0x07,
 *   - the hello line ">Hy:<reset source>:<sw version>:<mcu>:<uid>:<uart>" and one ">RG:0<addr>"
 *     per head each time the host opens the port,
 *   - ">RT:T<addr> <actual> <heater %> <setpoint> <fan %>:..." every few seconds (and on M105),
 *   - ">MC:M30:S0" after acknowledging an M30 line (the end of a file job),
 *   - 0x02 / 0x03 / 0x01 to confirm pause at end of move / pause at end of layer / resume,
 *   - ">IN:stats ..." in answer to the statistics request 0x05.
 * With --stdin it also sends each line read from its standard input to the host, as a device on
 * the auxiliary port does (the host forwards those lines to the printer as commands).
 * Setpoints follow M104/M109 (heads), M140/M190 (bed, 91), fans M106/M107; the temperature moves
 * toward the setpoint. Everything received and sent is logged to stdout and to --log FILE.
 *
 * Usage: fake_printer [--link PATH|none] [--log FILE] [--rt-interval SEC] [--hello-delay MS]
 *                     [--heads 11,91] [--stdin]
 * (--hello-delay -1: no hello line; --heads none: no heads)
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define MAXHEADS 16

struct head { int addr; double actual, setpoint; int fan; };

static struct head heads[MAXHEADS];
static int nheads;
static int current_tool = 11;

static FILE *logfile;
static int master = -1;
static const char *link_path = "/dev/ttyUSB77";
static int link_made;
static volatile sig_atomic_t stop;

static int paused, pause_at_layer, owed_acks;
static long lines_in, acks_out, pings_in, sum_errors;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void logmsg(const char *fmt, ...)
{
    char text[8192];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(text, sizeof text, fmt, ap);
    va_end(ap);
    char stamp[32];
    time_t t = time(NULL);
    strftime(stamp, sizeof stamp, "%H:%M:%S", localtime(&t));
    printf("%s %s\n", stamp, text);
    fflush(stdout);
    if (logfile) {
        fprintf(logfile, "%s %s\n", stamp, text);
        fflush(logfile);
    }
}

/* Shows a received or sent text with control characters escaped. */
static const char *shown(const char *s, size_t n)
{
    static char out[8192];
    size_t o = 0;
    for (size_t i = 0; i < n && o < sizeof out - 8; i++) {
        unsigned char c = (unsigned char)s[i];
        if (c == '\t') o += sprintf(out + o, "\\t");
        else if (c == '\r') o += sprintf(out + o, "\\r");
        else if (c == '\n') o += sprintf(out + o, "\\n");
        else if (c < 0x20 || c > 0x7e) o += sprintf(out + o, "\\x%02X", c);
        else out[o++] = (char)c;
    }
    out[o] = 0;
    return out;
}

static void send_raw(const char *buf, size_t n)
{
    while (n > 0) {
        ssize_t w = write(master, buf, n);
        if (w < 0) {
            if (errno == EAGAIN || errno == EINTR) {
                struct pollfd p = { master, POLLOUT, 0 };
                poll(&p, 1, 100);
                continue;
            }
            logmsg("!! write failed: %s", strerror(errno));
            return;
        }
        buf += w;
        n -= (size_t)w;
    }
}

static void send_byte(unsigned char b, const char *what)
{
    send_raw((const char *)&b, 1);
    logmsg("-> 0x%02X %s", b, what);
}

static void send_line(const char *fmt, ...)
{
    char line[2048];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line - 1, fmt, ap);
    va_end(ap);
    logmsg("-> %s", line);
    strcat(line, "\n");
    send_raw(line, strlen(line));
}

static void send_ack(void)
{
    if (paused) {
        owed_acks++;
        return;
    }
    send_raw("\x06", 1);
    acks_out++;
}

static struct head *find_head(int addr)
{
    for (int i = 0; i < nheads; i++)
        if (heads[i].addr == addr) return &heads[i];
    return NULL;
}

/* Tool numbers 0-9 are head indexes (PrintPanel.Heads.cs GetHeadAddressFromIndex); larger ones are
   head addresses already. */
static int tool_to_addr(int t)
{
    static const int map[] = { 11, 12, 13, 14, 15, 21, 22, 23, 24, 25 };
    return (t >= 0 && t < 10) ? map[t] : t;
}

static void send_temperatures(void)
{
    char report[2048] = ">RT";
    for (int i = 0; i < nheads; i++) {
        struct head *h = &heads[i];
        double gap = h->setpoint - h->actual;
        int duty = h->setpoint <= 0 ? 0 : gap > 10 ? 100 : gap < 0 ? 0 : (int)(10 + gap * 9);
        size_t o = strlen(report);
        snprintf(report + o, sizeof report - o, ":T%d %.1f %d %.0f %d",
                 h->addr, h->actual, duty, h->setpoint, h->fan);
    }
    send_line("%s", report);
}

/* The heaters: every second each temperature closes a quarter of the gap to its setpoint
   (room temperature 22 when off). */
static void simulate(double seconds)
{
    for (int i = 0; i < nheads; i++) {
        double target = heads[i].setpoint > 0 ? heads[i].setpoint : 22.0;
        double k = seconds * 0.25;
        if (k > 1) k = 1;
        heads[i].actual += (target - heads[i].actual) * k;
    }
}

static void send_hello(void)
{
    send_line(">Hy:POWER_ON:FakePrinter-1.0:SIMULATED:00000001:UART0");
    for (int i = 0; i < nheads; i++)
        send_line(">RG:0%d", heads[i].addr);
}

/* Value of the G-code word starting with letter L in s (cut at ';'), or 0 with *found = 0. */
static double word(const char *s, char L, int *found)
{
    *found = 0;
    for (const char *p = s; *p; p++) {
        if (toupper((unsigned char)*p) == L && (p == s || p[-1] == ' ')) {
            char *end;
            double v = strtod(p + 1, &end);
            if (end != p + 1) {
                *found = 1;
                return v;
            }
        }
    }
    return 0;
}

static void handle_line(char *raw, size_t n)
{
    lines_in++;
    logmsg("<- %s", shown(raw, n));

    char line[4096];
    if (n >= sizeof line) n = sizeof line - 1;
    memcpy(line, raw, n);
    line[n] = 0;

    /* "line*<decimal sum of the bytes before '*'>", SerialCommTool.checksummedString */
    char *star = strrchr(line, '*');
    if (star && star[1] && strspn(star + 1, "0123456789\r") == strlen(star + 1)) {
        long sum = 0;
        for (char *p = line; p < star; p++) sum += (unsigned char)*p;
        long given = strtol(star + 1, NULL, 10);
        if (sum != given) {
            sum_errors++;
            logmsg("!! checksum %ld does not match the line's %ld", given, sum);
        }
        *star = 0;
    }
    char *semi = strchr(line, ';');
    if (semi) *semi = 0;
    char *s = line;
    while (*s == '\t' || *s == ' ' || *s == '\r') s++;

    int has, hasT, hasS;
    int m = -1, g = -1;
    if (toupper((unsigned char)s[0]) == 'M') m = (int)word(s, 'M', &has);
    if (toupper((unsigned char)s[0]) == 'G') g = (int)word(s, 'G', &has);
    int t = (int)word(s, 'T', &hasT);
    double sv = word(s, 'S', &hasS);
    if (toupper((unsigned char)s[0]) == 'T' && hasT) current_tool = tool_to_addr(t);
    int addr = hasT ? tool_to_addr(t) : current_tool;
    if (m == 6 && hasT) current_tool = addr;

    int hold_for_layer = 0;
    if ((g == 0 || g == 1) && pause_at_layer) {
        word(s, 'Z', &has);
        if (has) hold_for_layer = 1;
    }
    if (hold_for_layer) {
        pause_at_layer = 0;
        paused = 1;
        send_byte(0x03, "paused at end of layer");
    }

    send_ack();

    struct head *h;
    switch (m) {
    case 104: case 109:
        if (hasS && (h = find_head(addr))) h->setpoint = sv;
        break;
    case 140: case 190:
        if (hasS && (h = find_head(91))) h->setpoint = sv;
        break;
    case 106:
        if ((h = find_head(addr))) h->fan = hasS ? (int)(sv * 100 / 255 + 0.5) : 100;
        break;
    case 107:
        if ((h = find_head(addr))) h->fan = 0;
        break;
    case 105:
        send_temperatures();
        break;
    case 30:
        send_line(">MC:M30:S0");
        break;
    }
}

static void handle_byte(unsigned char c)
{
    switch (c) {
    case 0x07:
        pings_in++;
        logmsg("<- 0x07 ping");
        send_byte(0x07, "ping reply");
        break;
    case 0x05:
        logmsg("<- 0x05 statistics request");
        send_line(">IN:stats lines %ld acks %ld pings %ld checksum errors %ld",
                  lines_in, acks_out, pings_in, sum_errors);
        break;
    case 0x06:
        logmsg("<- 0x06 sync");
        break;
    case 0x08:
        logmsg("<- 0x08 reset communications");
        paused = pause_at_layer = owed_acks = 0;
        break;
    case 0x0E:
        logmsg("<- 0x0E keep-alive");
        break;
    case 0x01:
        logmsg("<- 0x01 run/resume");
        paused = pause_at_layer = 0;
        send_byte(0x01, "running");
        for (; owed_acks > 0; owed_acks--) send_ack();
        break;
    case 0x02:
        logmsg("<- 0x02 pause at end of move");
        paused = 1;
        send_byte(0x02, "paused at end of move");
        break;
    case 0x03:
        logmsg("<- 0x03 pause at end of layer");
        pause_at_layer = 1;
        break;
    default:
        logmsg("<- 0x%02X", c);
    }
}

static void on_signal(int sig)
{
    (void)sig;
    stop = 1;
}

int main(int argc, char **argv)
{
    const char *log_path = NULL, *head_list = "11,91";
    double rt_interval = 2.0, hello_delay = 0.5;
    int use_stdin = 0;
    for (int i = 1; i < argc; i++) {
        const char *a = argv[i], *v = i + 1 < argc ? argv[i + 1] : NULL;
        if (!strcmp(a, "--stdin")) {
            use_stdin = 1;
            continue;
        }
        if (!v) goto usage;
        if (!strcmp(a, "--link")) link_path = v;
        else if (!strcmp(a, "--log")) log_path = v;
        else if (!strcmp(a, "--rt-interval")) rt_interval = atof(v);
        else if (!strcmp(a, "--hello-delay")) hello_delay = atof(v) / 1000.0;
        else if (!strcmp(a, "--heads")) head_list = v;
        else goto usage;
        i++;
    }
    for (const char *p = head_list; *p && strcmp(head_list, "none") && nheads < MAXHEADS; ) {
        heads[nheads].addr = atoi(p);
        heads[nheads].actual = 22.0;
        nheads++;
        p = strchr(p, ',');
        if (!p) break;
        p++;
    }
    if (nheads > 0) current_tool = heads[0].addr;

    if (log_path && !(logfile = fopen(log_path, "a"))) {
        fprintf(stderr, "cannot open log %s: %s\n", log_path, strerror(errno));
        return 1;
    }

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) {
        perror("posix_openpt");
        return 1;
    }
    char slave[256];
    snprintf(slave, sizeof slave, "%s", ptsname(master));
    /* Raw line on the slave (no echo, no CR/LF changes) until the host sets its own modes.
       Opening and closing it once also makes poll() report POLLHUP while no one holds it. */
    int sfd = open(slave, O_RDWR | O_NOCTTY);
    struct termios tio;
    if (sfd >= 0 && tcgetattr(sfd, &tio) == 0) {
        cfmakeraw(&tio);
        cfsetispeed(&tio, B115200);
        cfsetospeed(&tio, B115200);
        tcsetattr(sfd, TCSANOW, &tio);
    }
    if (sfd >= 0) close(sfd);
    chmod(slave, 0666);
    fcntl(master, F_SETFL, fcntl(master, F_GETFL) | O_NONBLOCK);

    const char *port = slave;
    if (strcmp(link_path, "none") && *link_path) {
        struct stat st;
        if (lstat(link_path, &st) == 0 && S_ISLNK(st.st_mode)) unlink(link_path);
        if (symlink(slave, link_path) == 0) {
            link_made = 1;
            port = link_path;
        } else {
            fprintf(stderr, "cannot make link %s: %s (use the port name %s)\n",
                    link_path, strerror(errno), slave);
        }
    }

    struct sigaction sa;
    memset(&sa, 0, sizeof sa);
    sa.sa_handler = on_signal;
    sigaction(SIGINT, &sa, NULL);
    sigaction(SIGTERM, &sa, NULL);
    sigaction(SIGHUP, &sa, NULL);

    logmsg("FakePrinter: port %s (pty %s), heads %s, temperature report every %.1f s",
           port, slave, head_list, rt_interval);

    int host_open = 0;
    double hello_at = 0, next_rt = 0, last_sim = now();
    char line[4096], inbuf[4096];
    size_t len = 0, inlen = 0;

    while (!stop) {
        struct pollfd p = { master, POLLIN, 0 };
        int r = poll(&p, 1, 50);
        struct pollfd in = { 0, POLLIN, 0 };
        if (use_stdin && host_open && poll(&in, 1, 0) > 0) {
            ssize_t k = read(0, inbuf + inlen, sizeof inbuf - 1 - inlen);
            if (k <= 0) use_stdin = 0;
            else inlen += (size_t)k;
            char *nl;
            while ((nl = memchr(inbuf, '\n', inlen)) != NULL) {
                *nl = 0;
                send_line("%s", inbuf);
                inlen -= (size_t)(nl + 1 - inbuf);
                memmove(inbuf, nl + 1, inlen);
            }
            if (inlen == sizeof inbuf - 1) inlen = 0;
        }
        double t = now();
        simulate(t - last_sim);
        last_sim = t;

        if (r > 0 && (p.revents & POLLHUP) && !(p.revents & POLLIN)) {
            if (host_open) {
                logmsg("host closed the port");
                host_open = 0;
                len = 0;
            }
            usleep(100000);
            continue;
        }
        if (!host_open) {
            logmsg("host opened the port");
            host_open = 1;
            hello_at = hello_delay < 0 ? 0 : t + hello_delay;
            next_rt = t + rt_interval;
            paused = pause_at_layer = owed_acks = 0;
        }
        if (hello_at > 0 && t >= hello_at) {
            hello_at = 0;
            send_hello();
        }
        if (rt_interval > 0 && hello_at == 0 && t >= next_rt) {
            next_rt = t + rt_interval;
            send_temperatures();
        }
        if (r <= 0 || !(p.revents & POLLIN)) continue;

        char buf[4096];
        ssize_t n = read(master, buf, sizeof buf);
        if (n <= 0) continue;
        for (ssize_t i = 0; i < n; i++) {
            unsigned char c = (unsigned char)buf[i];
            if (c == '\n') {
                handle_line(line, len);
                len = 0;
            } else if (c < 0x20 && c != '\t' && c != '\r') {
                handle_byte(c);
                if (c == 0x08) len = 0;
            } else if (len < sizeof line - 1) {
                line[len++] = (char)c;
            }
        }
    }

    if (link_made) unlink(link_path);
    logmsg("FakePrinter: stopped");
    return 0;

usage:
    fprintf(stderr, "usage: %s [--link PATH|none] [--log FILE] [--rt-interval SEC] "
                    "[--hello-delay MS] [--heads 11,91|none] [--stdin]\n", argv[0]);
    return 2;
}
