/*
 * Stand-in for the UHF RFID reader device, which cannot be had here. It answers the frames of
 * uhf_proto.h on TCP (loopback only) and on a pseudo-terminal, as the device answers the driver,
 * and computes every reply from its parameters, its tags and the request.
 *
 *   uhf-reader [--listen HOST:PORT]... [--pty PATH] [--tags FILE]
 *
 * --listen  a loopback address to accept links on (default 127.0.0.1:8088); repeatable.
 * --pty     also a serial line: a pseudo-terminal linked at PATH.
 * --tags    the tags in its field, one a line: EPC [ACCESS [KILL]], hex; passwords default 00000000.
 *
 * One state per address (CAN ID or RS485 address, 0 otherwise), made on first use. It prints
 * "ready" on standard output once it listens.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <pthread.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <termios.h>
#include <unistd.h>
#include <arpa/inet.h>
#include "uhf_proto.h"

#define MAX_TAGS 256
#define GPIO_COUNT 8

struct tag {
    uint8_t reserved[8]; /* kill password, then access password */
    uint8_t epc[EPC_MAX];
    int epc_len;
    uint8_t tid[12];
    uint8_t user[64];
    int locked[4]; /* a bank: 0 open, 1 locked (the access password opens it), 2 open and 3 locked for good */
    int killed;
};

struct state {
    int addr;
    tagReaderBasicParam basic;
    tagReaderAutoParam autop;
    InvParam inv;
    gpioinfo_s gpio[GPIO_COUNT];
    int can_id, can_baud, frequency;
    volatile int auto_on, auto_gen;
    struct state *next;
};

struct conn {
    int fd;
    pthread_mutex_t wlock;
    volatile int inv_running;
    int inv_addr, inv_filter;
    tag_request filter;
    pthread_t inv_thread;
    int has_inv_thread;
};

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static struct tag tags[MAX_TAGS];
static int tag_count;
static struct state *states;

static int own_address(int addr) { return addr != 0 ? addr : 1; }

static void set_defaults(struct state *s)
{
    tagReaderBasicParam b = { 4, 26, (uint8_t)own_address(s->addr), 1, 1, 1, 50, 20, 1, 0,
                              127, 0, 0, 1, 255, 255, 255, 0, 127, 0, 0, 1,
                              0x02, 0x1A, 0x2B, 0x3C, 0x4D, (uint8_t)s->addr, 8088 >> 8, 8088 & 0xFF };
    tagReaderAutoParam a = { 0, 2, 0, 1, 0, 0, 1, 0,
                             0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
                             127, 0, 0, 1, 9761 >> 8, 9761 & 0xFF };
    InvParam inv = { 4, 1, 1 };
    s->basic = b;
    s->autop = a;
    s->inv = inv;
    for (int i = 0; i < GPIO_COUNT; i++) {
        s->gpio[i].gpio = i;
        s->gpio[i].level = 0;
        s->gpio[i].direction = 0;
    }
    s->can_id = own_address(s->addr);
    s->can_baud = 1;
    s->frequency = 915000;
    s->auto_on = 0;
    s->auto_gen++;
}

static struct state *state_of(int addr)
{
    for (struct state *s = states; s != NULL; s = s->next)
        if (s->addr == addr)
            return s;
    struct state *s = calloc(1, sizeof *s);
    s->addr = addr;
    set_defaults(s);
    s->next = states;
    states = s;
    return s;
}

static void send_reply(struct conn *c, int cmd, int addr, int err, const void *data, int len)
{
    uint8_t frame[FRAME_HEAD + FRAME_MAX_DATA];
    frame_head(frame, cmd, addr, err, len);
    if (len > 0)
        memcpy(frame + FRAME_HEAD, data, len);
    pthread_mutex_lock(&c->wlock);
    int sent = 0, total = FRAME_HEAD + len;
    while (sent < total) {
        ssize_t n = write(c->fd, frame + sent, total - sent);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
            break;
        sent += n;
    }
    pthread_mutex_unlock(&c->wlock);
}

static void reply_int(struct conn *c, int cmd, int addr, int value)
{
    int32_t v = value;
    send_reply(c, cmd, addr, 0, &v, sizeof v);
}

/* The signal a tag gives back grows with the power; tags further down the list are weaker. */
static int rssi_of(struct state *s, int index) { return s->basic.Power - 90 - (index * 3) % 10; }

static EPC epc_of(struct state *s, int index)
{
    EPC e;
    memset(&e, 0, sizeof e);
    memcpy(e.id, tags[index].epc, tags[index].epc_len);
    e.len = tags[index].epc_len;
    e.rssi = rssi_of(s, index);
    e.count = 1;
    return e;
}

static int bit_of(const uint8_t *bytes, int bit) { return (bytes[bit / 8] >> (7 - bit % 8)) & 1; }

/* The filter's offset and length are bits of the EPC, matched against the first bits of the mask. */
static int matches(const tag_request *f, int index)
{
    if (f->offset + f->len > tags[index].epc_len * 8)
        return 0;
    for (int i = 0; i < f->len; i++)
        if (bit_of(f->epc, i) != bit_of(tags[index].epc, f->offset + i))
            return 0;
    return 1;
}

/* A request names its tag by EPC; length 0 names the first tag in the field. */
static int find_tag(const tag_request *r)
{
    for (int i = 0; i < tag_count; i++) {
        if (tags[i].killed)
            continue;
        if (r->epcLen == 0 || (r->epcLen == tags[i].epc_len && memcmp(r->epc, tags[i].epc, r->epcLen) == 0))
            return i;
    }
    return -1;
}

static uint8_t *bank_of(int index, int bank, int *size)
{
    struct tag *t = &tags[index];
    switch (bank) {
    case 0: *size = sizeof t->reserved; return t->reserved;
    case 1: *size = EPC_MAX; return t->epc;
    case 2: *size = sizeof t->tid; return t->tid;
    case 3: *size = sizeof t->user; return t->user;
    }
    return NULL;
}

static int access_ok(int index, const tag_request *r) { return memcmp(r->password, tags[index].reserved + 4, 4) == 0; }

/* Checks a read, write or erase against the tag's memory; returns 0 or the error code. */
static int check_memory(const tag_request *r, int *index, uint8_t **mem, int writing)
{
    if (r->bank < 0 || r->bank > 3 || r->offset < 0 || r->len < 1 || r->len > (int)sizeof r->data)
        return ERR_PARAMETER;
    if ((*index = find_tag(r)) < 0)
        return ERR_NO_TAG;
    int size = 0;
    *mem = bank_of(*index, r->bank, &size);
    if (r->offset + r->len > size || (!writing && r->bank == 1 && r->offset + r->len > tags[*index].epc_len))
        return ERR_NO_MEMORY;
    if ((tags[*index].locked[r->bank] & 1) && (writing || r->bank == 0)
        && (tags[*index].locked[r->bank] == 3 || !access_ok(*index, r)))
        return ERR_PROTECTED;
    return 0;
}

static void *inventory_thread(void *arg)
{
    struct conn *c = arg;
    while (c->inv_running) {
        pthread_mutex_lock(&g_lock);
        struct state *s = state_of(c->inv_addr);
        for (int i = 0; i < tag_count && c->inv_running; i++) {
            if (tags[i].killed || (c->inv_filter && !matches(&c->filter, i)))
                continue;
            EPC e = epc_of(s, i);
            send_reply(c, INVENTORY_DATA_CMD, c->inv_addr, 0, &e, sizeof e);
        }
        pthread_mutex_unlock(&g_lock);
        usleep(300 * 1000);
    }
    return NULL;
}

static void stop_inventory(struct conn *c)
{
    c->inv_running = 0;
    if (c->has_inv_thread) {
        pthread_join(c->inv_thread, NULL);
        c->has_inv_thread = 0;
    }
}

/* Automatic output over TCP/IP: connects to the host of the automatic parameters, retrying until
 * it is accepted, then sends #count,antenna,address,rssi,len,EPC# for each tag about once a second
 * until automatic mode is turned off or the link closes. Only loopback hosts are dialled. */
static void *auto_thread(void *arg)
{
    struct state *s = arg;
    int gen = s->auto_gen, sock = -1;
    while (s->auto_on && s->auto_gen == gen && sock < 0) {
        struct sockaddr_in a;
        memset(&a, 0, sizeof a);
        a.sin_family = AF_INET;
        pthread_mutex_lock(&g_lock);
        uint8_t ip[4] = { s->autop.HostIP1, s->autop.HostIP2, s->autop.HostIP3, s->autop.HostIP4 };
        a.sin_port = htons((uint16_t)((s->autop.Port1 << 8) | s->autop.Port2));
        pthread_mutex_unlock(&g_lock);
        memcpy(&a.sin_addr, ip, 4);
        if (ip[0] == 127) {
            sock = socket(AF_INET, SOCK_STREAM, 0);
            if (connect(sock, (struct sockaddr *)&a, sizeof a) != 0) {
                close(sock);
                sock = -1;
            }
        }
        if (sock < 0)
            usleep(500 * 1000);
    }
    int open = sock >= 0;
    while (open && s->auto_on && s->auto_gen == gen) {
        char text[FRAME_MAX_DATA * 4] = "";
        pthread_mutex_lock(&g_lock);
        for (int i = 0; i < tag_count; i++) {
            if (tags[i].killed)
                continue;
            char *p = text + strlen(text);
            p += sprintf(p, "#1,1,%d,%d,%d,", s->addr, rssi_of(s, i), tags[i].epc_len);
            for (int k = 0; k < tags[i].epc_len; k++)
                p += sprintf(p, "%02X", tags[i].epc[k]);
            strcpy(p, "#");
        }
        pthread_mutex_unlock(&g_lock);
        open = send(sock, text, strlen(text), MSG_NOSIGNAL) == (ssize_t)strlen(text);
        usleep(1000 * 1000);
    }
    if (sock >= 0)
        close(sock);
    return NULL;
}

static void handle(struct conn *c, int cmd, int addr, const uint8_t *data, int len)
{
    int32_t value = 0;
    if (len >= 4)
        memcpy(&value, data, 4);
    tag_request r;
    memset(&r, 0, sizeof r);
    memcpy(&r, data, len < (int)sizeof r ? len : (int)sizeof r);
    struct state *s = state_of(addr);
    int err = 0, index;
    uint8_t *mem;
    switch (cmd) {
    case GET_VERSION_CMD: {
        version_s v = { { 2, 1, 0, 0 }, { 2, 16, 62, 12 }, 1 };
        send_reply(c, cmd, addr, 0, &v, sizeof v);
        return;
    }
    case SET_CAN_ID_CMD:
        if (value < 0) err = ERR_PARAMETER; else s->can_id = value;
        break;
    case SET_CAN_BAUDRATE_CMD:
        if (value < 0 || value > 3) err = ERR_PARAMETER; else s->can_baud = value;
        break;
    case GET_CAN_ID_CMD: reply_int(c, cmd, addr, s->can_id); return;
    case GET_CAN_BAUDRATE_CMD: reply_int(c, cmd, addr, s->can_baud); return;
    case SET_ADDRESS_CMD:
        if (value < 0 || value > 254) {
            err = ERR_PARAMETER;
        } else {
            for (struct state *o = states; o != NULL; o = o->next)
                if (o != s && o->addr == value)
                    o->addr = -1; /* the moved state takes the address over */
            s->addr = value;
            s->basic.ReaderAddress = (uint8_t)own_address(value);
        }
        break;
    case SET_BAUDRATE_CMD:
        if (value < 0 || value > 4) err = ERR_PARAMETER; else s->basic.BaudRate = (uint8_t)value;
        break;
    case SET_POWER_CMD:
        if (value < 5 || value > 30) err = ERR_PARAMETER; else s->basic.Power = (uint8_t)value;
        break;
    case SET_REGION_CMD:
        if (value < 0 || value > 3) err = ERR_PARAMETER; else s->basic.Region = (uint8_t)value;
        break;
    case SET_WORKMODE_CMD:
        if (value < 0 || value > 2) err = ERR_PARAMETER; else s->basic.WorkMode = (uint8_t)value;
        break;
    case GET_BASICPARAM_CMD: send_reply(c, cmd, addr, 0, &s->basic, sizeof s->basic); return;
    case SET_BASICPARAM_CMD: memcpy(&s->basic, data, sizeof s->basic); break;
    case GET_AUTOPARAM_CMD: send_reply(c, cmd, addr, 0, &s->autop, sizeof s->autop); return;
    case SET_AUTOPARAM_CMD: memcpy(&s->autop, data, sizeof s->autop); break;
    case SET_DEFAULT_CMD: set_defaults(s); break;
    case SET_FREQUENCY_CMD: s->frequency = value; break;
    case SET_TURNONAUTO_CMD:
        s->auto_on = value != 0;
        s->auto_gen++;
        if (s->auto_on && s->autop.OutInterface == 2) {
            pthread_t t;
            pthread_create(&t, NULL, auto_thread, s);
            pthread_detach(t);
        }
        break;
    case GET_INVPARAM_CMD: send_reply(c, cmd, addr, 0, &s->inv, sizeof s->inv); return;
    case SET_INVPARAM_CMD: {
        const InvParam *p = (const InvParam *)data;
        if (p->InitQ > 15 || p->Session > 3 || p->Q_status > 1) err = ERR_PARAMETER; else s->inv = *p;
        break;
    }
    case GET_GPIO_CMD:
    case SET_GPIO_CMD: {
        gpioinfo_s g;
        memcpy(&g, data, sizeof g);
        if (g.gpio < 0 || g.gpio >= GPIO_COUNT || (cmd == SET_GPIO_CMD && (g.level < 0 || g.level > 1 || g.direction < 0 || g.direction > 1))) {
            err = ERR_PARAMETER;
        } else if (cmd == SET_GPIO_CMD) {
            s->gpio[g.gpio] = g;
        } else {
            send_reply(c, cmd, addr, 0, &s->gpio[g.gpio], sizeof g);
            return;
        }
        break;
    }
    case INVENTORY_ONCE_CMD: {
        int found = 0;
        for (int i = 0; i < tag_count; i++) {
            if (tags[i].killed)
                continue;
            EPC e = epc_of(s, i);
            send_reply(c, cmd, addr, 0, &e, sizeof e);
            found++;
        }
        if (found == 0)
            err = ERR_NO_TAG;
        else
            return;
        break;
    }
    case INVENTORY_START_CMD:
    case INVENTORY_FILTER_CMD:
        if (cmd == INVENTORY_FILTER_CMD && (r.epcLen < 0 || r.epcLen > EPC_MAX || r.offset < 0 || r.len < 0 || r.len > r.epcLen * 8)) {
            err = ERR_PARAMETER;
            break;
        }
        pthread_mutex_unlock(&g_lock);
        stop_inventory(c);
        pthread_mutex_lock(&g_lock);
        c->inv_addr = addr;
        c->inv_filter = cmd == INVENTORY_FILTER_CMD;
        c->filter = r;
        send_reply(c, cmd, addr, 0, NULL, 0);
        c->inv_running = 1;
        c->has_inv_thread = pthread_create(&c->inv_thread, NULL, inventory_thread, c) == 0;
        return;
    case INVENTORY_STOP_CMD:
        pthread_mutex_unlock(&g_lock);
        stop_inventory(c);
        pthread_mutex_lock(&g_lock);
        break;
    case READ_TAG_CMD:
        if ((err = check_memory(&r, &index, &mem, 0)) == 0) {
            send_reply(c, cmd, addr, 0, mem + r.offset, r.len);
            return;
        }
        break;
    case WRITE_TAG_CMD:
    case BLOCK_WRITE_CMD:
    case BLOCK_ERASE_CMD:
        if ((err = check_memory(&r, &index, &mem, 1)) == 0) {
            if (cmd == BLOCK_ERASE_CMD)
                memset(mem + r.offset, 0, r.len);
            else
                memcpy(mem + r.offset, r.data, r.len);
            if (r.bank == 1 && r.offset + r.len > tags[index].epc_len)
                tags[index].epc_len = r.offset + r.len;
        }
        break;
    case LOCK_TAG_CMD:
        if ((index = find_tag(&r)) < 0)
            err = ERR_NO_TAG;
        else if (r.flag < 0 || r.flag % 10 > 3 || r.flag / 10 > 3)
            err = ERR_PARAMETER;
        else if (!access_ok(index, &r))
            err = ERR_PASSWORD;
        else if (tags[index].locked[r.flag % 10] >= 2)
            err = ERR_PROTECTED;
        else
            tags[index].locked[r.flag % 10] = r.flag / 10;
        break;
    case KILL_TAG_CMD: {
        static const uint8_t zero[4];
        if ((index = find_tag(&r)) < 0)
            err = ERR_NO_TAG;
        else if (memcmp(r.password, zero, 4) == 0)
            err = ERR_KILL_ZERO;
        else if (memcmp(r.password, tags[index].reserved, 4) != 0)
            err = ERR_PASSWORD;
        else
            tags[index].killed = 1;
        break;
    }
    default:
        err = 30; /* invalid command */
    }
    send_reply(c, cmd, addr, err, NULL, 0);
}

static void *conn_thread(void *arg)
{
    struct conn *c = arg;
    uint8_t buf[2 * (FRAME_HEAD + FRAME_MAX_DATA)];
    int have = 0;
    for (;;) {
        ssize_t n = read(c->fd, buf + have, sizeof buf - have);
        if (n < 0 && errno == EINTR)
            continue;
        if (n <= 0)
            break;
        have += n;
        int len;
        while ((len = next_frame(buf, &have)) >= 0) {
            uint8_t data[FRAME_MAX_DATA] = { 0 };
            memcpy(data, buf + FRAME_HEAD, len);
            pthread_mutex_lock(&g_lock);
            handle(c, buf[1], buf[2] | (buf[3] << 8), data, len);
            pthread_mutex_unlock(&g_lock);
            drop_frame(buf, &have, len);
        }
    }
    stop_inventory(c);
    close(c->fd);
    free(c);
    return NULL;
}

static void start_conn(int fd)
{
    struct conn *c = calloc(1, sizeof *c);
    c->fd = fd;
    pthread_mutex_init(&c->wlock, NULL);
    pthread_t t;
    pthread_create(&t, NULL, conn_thread, c);
    pthread_detach(t);
}

static void *accept_thread(void *arg)
{
    int s = (int)(intptr_t)arg;
    for (;;) {
        int fd = accept(s, NULL, NULL);
        if (fd >= 0)
            start_conn(fd);
    }
    return NULL;
}

static int parse_hex(const char *text, uint8_t *out, int max)
{
    int n = strlen(text);
    if (n % 2 != 0 || n / 2 > max)
        return -1;
    for (int i = 0; i < n / 2; i++) {
        unsigned v;
        if (sscanf(text + 2 * i, "%2x", &v) != 1)
            return -1;
        out[i] = (uint8_t)v;
    }
    return n / 2;
}

static void load_tags(const char *path)
{
    FILE *f = fopen(path, "r");
    if (f == NULL) {
        perror(path);
        exit(2);
    }
    char line[512];
    while (fgets(line, sizeof line, f) != NULL && tag_count < MAX_TAGS) {
        char epc[256] = "", access[64] = "00000000", kill[64] = "00000000";
        if (sscanf(line, "%255s %63s %63s", epc, access, kill) < 1 || epc[0] == '#')
            continue;
        struct tag *t = &tags[tag_count];
        memset(t, 0, sizeof *t);
        if ((t->epc_len = parse_hex(epc, t->epc, EPC_MAX)) <= 0 || parse_hex(kill, t->reserved, 4) != 4
            || parse_hex(access, t->reserved + 4, 4) != 4) {
            fprintf(stderr, "uhf-reader: bad tag line: %s", line);
            exit(2);
        }
        uint8_t tid[12] = { 0xE2, 0x00, 0x34, 0x12, 0, 0, 0, 0, 0, 0, (uint8_t)(tag_count >> 8), (uint8_t)tag_count };
        memcpy(t->tid, tid, sizeof tid);
        tag_count++;
    }
    fclose(f);
}

static void listen_on(const char *spec)
{
    char host[64];
    int port;
    struct sockaddr_in a;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    if (sscanf(spec, "%63[^:]:%d", host, &port) != 2 || inet_pton(AF_INET, host, &a.sin_addr) != 1
        || (ntohl(a.sin_addr.s_addr) >> 24) != 127) {
        fprintf(stderr, "uhf-reader: --listen takes a loopback HOST:PORT, not %s\n", spec);
        exit(2);
    }
    a.sin_port = htons((uint16_t)port);
    int s = socket(AF_INET, SOCK_STREAM, 0), one = 1;
    setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(s, (struct sockaddr *)&a, sizeof a) != 0 || listen(s, 16) != 0) {
        perror(spec);
        exit(2);
    }
    pthread_t t;
    pthread_create(&t, NULL, accept_thread, (void *)(intptr_t)s);
    pthread_detach(t);
}

static void open_pty(const char *path)
{
    int m = posix_openpt(O_RDWR | O_NOCTTY);
    if (m < 0 || grantpt(m) != 0 || unlockpt(m) != 0) {
        perror("pty");
        exit(2);
    }
    /* The slave side stays open here too, so the line survives the driver closing it. */
    int slave = open(ptsname(m), O_RDWR | O_NOCTTY);
    struct termios t;
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    unlink(path);
    if (symlink(ptsname(m), path) != 0) {
        perror(path);
        exit(2);
    }
    start_conn(m);
}

int main(int argc, char **argv)
{
    int listening = 0;
    signal(SIGPIPE, SIG_IGN);
    for (int i = 1; i < argc; i++) {
        if (strcmp(argv[i], "--listen") == 0 && i + 1 < argc) {
            listen_on(argv[++i]);
            listening = 1;
        } else if (strcmp(argv[i], "--pty") == 0 && i + 1 < argc) {
            open_pty(argv[++i]);
        } else if (strcmp(argv[i], "--tags") == 0 && i + 1 < argc) {
            load_tags(argv[++i]);
        } else {
            fprintf(stderr, "usage: uhf-reader [--listen HOST:PORT]... [--pty PATH] [--tags FILE]\n");
            return 2;
        }
    }
    if (!listening)
        listen_on("127.0.0.1:8088");
    printf("ready\n");
    fflush(stdout);
    for (;;)
        pause();
}
