/*
 * Stand-in for the native UHF reader driver (UHFReader_VC_64.dll, a vendor binary for Windows that
 * cannot be had here), built as libUHFReader_VC_64.so, which Mono loads for that name. It exports
 * every entry point that UHFReader_VC_32.cs declares. It does a driver's work and no more: it opens
 * the TCP link or the serial device, sends each request as a frame (uhf_proto.h), and hands every
 * reply that its reading thread receives to the callback given to sdk_init. It holds no reader
 * state and makes up no reply: the reader (the device, or the stand-in uhf-reader) answers.
 */
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <termios.h>
#include <unistd.h>
#include <arpa/inet.h>
#include "uhf_proto.h"

typedef void (*callback_t)(int fd, int canId, uint8_t cmd, int err_code, int len, void *data);

#define MAX_LINKS 64

struct link {
    int fd;          /* the descriptor handed to the program */
    int os_fd;
    int is_socket;
    volatile int closed; /* close* was called; the reading thread frees the link */
    volatile int thread_done; /* the reading thread ended first; close* frees the link */
};

static struct link *links[MAX_LINKS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static callback_t callback;
static int sdk_mode;

void sdk_init(int mode, callback_t pfnCallback)
{
    sdk_mode = mode;
    callback = pfnCallback;
}

static void deliver(struct link *l, const uint8_t *frame, int len)
{
    /* The program may read more than the reply holds (the read handler copies the length it
     * asked for), so the data is handed on in a zeroed buffer larger than any frame. */
    static __thread uint8_t data[4096];
    memset(data, 0, sizeof data);
    memcpy(data, frame + FRAME_HEAD, len);
    callback_t cb = callback;
    if (cb != NULL && !l->closed)
        cb(l->fd, frame[2] | (frame[3] << 8), frame[1], frame[4], len, data);
}

static void *reading_thread(void *arg)
{
    struct link *l = arg;
    uint8_t buf[2 * (FRAME_HEAD + FRAME_MAX_DATA)];
    int have = 0;
    while (!l->closed) {
        struct pollfd p = { l->os_fd, POLLIN, 0 };
        int r = poll(&p, 1, 100);
        if (r < 0 && errno != EINTR)
            break;
        if (r <= 0)
            continue;
        ssize_t n = read(l->os_fd, buf + have, sizeof buf - have);
        if (n < 0 && (errno == EINTR || errno == EAGAIN))
            continue;
        if (n <= 0)
            break;
        have += n;
        int len;
        while ((len = next_frame(buf, &have)) >= 0) {
            deliver(l, buf, len);
            drop_frame(buf, &have, len);
        }
    }
    pthread_mutex_lock(&lock);
    if (l->closed) {
        close(l->os_fd);
        free(l);
    } else {
        l->thread_done = 1;
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

static int add_link(int os_fd, int is_socket)
{
    pthread_mutex_lock(&lock);
    int fd = 0;
    while (fd < MAX_LINKS && links[fd] != NULL)
        fd++;
    if (fd == MAX_LINKS) {
        pthread_mutex_unlock(&lock);
        close(os_fd);
        return -1;
    }
    struct link *l = calloc(1, sizeof *l);
    l->fd = fd;
    l->os_fd = os_fd;
    l->is_socket = is_socket;
    pthread_t t;
    pthread_create(&t, NULL, reading_thread, l);
    pthread_detach(t);
    links[fd] = l;
    pthread_mutex_unlock(&lock);
    return fd;
}

/* Closes the link and returns at once: a callback that is running is not waited for. */
static void close_link(int fd)
{
    if (fd < 0 || fd >= MAX_LINKS)
        return;
    pthread_mutex_lock(&lock);
    struct link *l = links[fd];
    links[fd] = NULL;
    if (l != NULL) {
        if (l->thread_done) {
            close(l->os_fd);
            free(l);
        } else {
            l->closed = 1;
            if (l->is_socket)
                shutdown(l->os_fd, SHUT_RDWR);
        }
    }
    pthread_mutex_unlock(&lock);
}

static int send_frame(int fd, int cmd, int address, const void *data, int len)
{
    uint8_t frame[FRAME_HEAD + sizeof(tag_request)];
    frame_head(frame, cmd, address, 0, len);
    if (len > 0)
        memcpy(frame + FRAME_HEAD, data, len);
    int result = 1;
    pthread_mutex_lock(&lock);
    struct link *l = (fd >= 0 && fd < MAX_LINKS) ? links[fd] : NULL;
    if (l != NULL && !l->thread_done) {
        int sent = 0, total = FRAME_HEAD + len;
        while (sent < total) {
            ssize_t n = l->is_socket ? send(l->os_fd, frame + sent, total - sent, MSG_NOSIGNAL)
                                     : write(l->os_fd, frame + sent, total - sent);
            if (n < 0 && errno == EINTR)
                continue;
            if (n <= 0)
                break;
            sent += n;
        }
        result = sent == total ? 0 : 1;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

static int send_int(int fd, int cmd, int address, int value)
{
    int32_t v = value;
    return send_frame(fd, cmd, address, &v, sizeof v);
}

static int send_tag(int fd, int cmd, int address, int epcLen, const uint8_t *epc, const uint8_t *password,
                    int bank, int offset, int len, int flag, const uint8_t *data)
{
    tag_request r;
    memset(&r, 0, sizeof r);
    r.epcLen = epcLen;
    if (epc != NULL && epcLen > 0)
        memcpy(r.epc, epc, epcLen < EPC_MAX ? epcLen : EPC_MAX);
    if (password != NULL)
        memcpy(r.password, password, 4);
    r.bank = bank;
    r.offset = offset;
    r.len = len;
    r.flag = flag;
    if (data != NULL && len > 0)
        memcpy(r.data, data, len < (int)sizeof r.data ? len : (int)sizeof r.data);
    return send_frame(fd, cmd, address, &r, sizeof r);
}

int openNetPort(const char *nTargetAddress, int nTargetPort, int *canId, int canNum)
{
    (void)canId; (void)canNum;
    struct sockaddr_in a;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_port = htons((uint16_t)nTargetPort);
    if (nTargetAddress == NULL || inet_pton(AF_INET, nTargetAddress, &a.sin_addr) != 1)
        return -1;
    int s = socket(AF_INET, SOCK_STREAM, 0);
    if (s < 0)
        return -1;
    struct timeval tv = { 3, 0 };
    setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    if (connect(s, (struct sockaddr *)&a, sizeof a) != 0) {
        close(s);
        return -1;
    }
    int one = 1;
    setsockopt(s, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    return add_link(s, 1);
}

void closeNetPort(int fd) { close_link(fd); }

static speed_t speed_of(int baud)
{
    switch (baud) {
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    default: return B115200;
    }
}

int openComPort(const char *szPort, int nBaudRate, int *canId, int canNum)
{
    (void)canId; (void)canNum;
    if (szPort == NULL)
        return -1;
    int f = open(szPort, O_RDWR | O_NOCTTY);
    if (f < 0)
        return -1;
    struct termios t;
    if (tcgetattr(f, &t) != 0) {
        close(f);
        return -1;
    }
    cfmakeraw(&t);
    cfsetspeed(&t, speed_of(nBaudRate));
    tcsetattr(f, TCSANOW, &t);
    return add_link(f, 0);
}

void closeComPort(int fd) { close_link(fd); }

int getReaderVersion(int fd, int address) { return send_frame(fd, GET_VERSION_CMD, address, NULL, 0); }
int setCanId(int fd, int canID, int address) { return send_int(fd, SET_CAN_ID_CMD, address, canID); }
int setCanBaudRate(int fd, int baudRate, int address) { return send_int(fd, SET_CAN_BAUDRATE_CMD, address, baudRate); }
int getCanId(int fd, int address) { return send_frame(fd, GET_CAN_ID_CMD, address, NULL, 0); }
int getCanBaudRate(int fd, int address) { return send_frame(fd, GET_CAN_BAUDRATE_CMD, address, NULL, 0); }
int setAddress(int fd, int new_address, int address) { return send_int(fd, SET_ADDRESS_CMD, address, new_address); }
int setBaudRate(int fd, int nBaudRate, int address) { return send_int(fd, SET_BAUDRATE_CMD, address, nBaudRate); }
int setPower(int fd, int power, int address) { return send_int(fd, SET_POWER_CMD, address, power); }
int setRegion(int fd, int region, int address) { return send_int(fd, SET_REGION_CMD, address, region); }
int setWorkMode(int fd, int workmode, int address) { return send_int(fd, SET_WORKMODE_CMD, address, workmode); }
int getBasicParam(int fd, int address) { return send_frame(fd, GET_BASICPARAM_CMD, address, NULL, 0); }
int setBasicParam(int fd, tagReaderBasicParam *pParam, int address) { return send_frame(fd, SET_BASICPARAM_CMD, address, pParam, sizeof *pParam); }
int getAutoParam(int fd, int address) { return send_frame(fd, GET_AUTOPARAM_CMD, address, NULL, 0); }
int setDefault(int fd, int address) { return send_frame(fd, SET_DEFAULT_CMD, address, NULL, 0); }
int setAutoParam(int fd, tagReaderAutoParam *pParam, int address) { return send_frame(fd, SET_AUTOPARAM_CMD, address, pParam, sizeof *pParam); }
int setFrequency(int fd, int Frequency, int address) { return send_int(fd, SET_FREQUENCY_CMD, address, Frequency); }
int turnOnAutoMode(int fd, int onOroff, int address) { return send_int(fd, SET_TURNONAUTO_CMD, address, onOroff ? 1 : 0); }
int getInvParam(int fd, int address) { return send_frame(fd, GET_INVPARAM_CMD, address, NULL, 0); }
int setInvParam(int fd, InvParam *pParam, int address) { return send_frame(fd, SET_INVPARAM_CMD, address, pParam, sizeof *pParam); }
int getGpio(int fd, gpioinfo_s *gpioinfo, int address) { return send_frame(fd, GET_GPIO_CMD, address, gpioinfo, sizeof *gpioinfo); }
int setGpio(int fd, gpioinfo_s *gpioinfo, int address) { return send_frame(fd, SET_GPIO_CMD, address, gpioinfo, sizeof *gpioinfo); }
int inventoryOnce(int fd, int address) { return send_frame(fd, INVENTORY_ONCE_CMD, address, NULL, 0); }
int inventoryStart(int fd, int address) { return send_frame(fd, INVENTORY_START_CMD, address, NULL, 0); }
int inventoryStop(int fd, int address) { return send_frame(fd, INVENTORY_STOP_CMD, address, NULL, 0); }

int readTagData(int fd, int epcLen, uint8_t *epc, uint8_t *password, int bank, int offset, int len, int address)
{
    return send_tag(fd, READ_TAG_CMD, address, epcLen, epc, password, bank, offset, len, 0, NULL);
}

int writeTagData(int fd, int epcLen, uint8_t *epc, uint8_t *password, int bank, int offset, int len, uint8_t *data, int address)
{
    return send_tag(fd, WRITE_TAG_CMD, address, epcLen, epc, password, bank, offset, len, 0, data);
}

int inventorySelectStart(int fd, int epcLen, uint8_t *epc, int offset, int len, int address)
{
    return send_tag(fd, INVENTORY_FILTER_CMD, address, epcLen, epc, NULL, 0, offset, len, 0, NULL);
}

int lockTag(int fd, int epcLen, uint8_t *epc, uint8_t *password, int flag, int address)
{
    return send_tag(fd, LOCK_TAG_CMD, address, epcLen, epc, password, 0, 0, 0, flag, NULL);
}

int killTag(int fd, int epcLen, uint8_t *epc, uint8_t *password, int address)
{
    return send_tag(fd, KILL_TAG_CMD, address, epcLen, epc, password, 0, 0, 0, 0, NULL);
}

int blockEraseTagData(int fd, int epcLen, uint8_t *epc, uint8_t *password, int bank, int offset, int len, int address)
{
    return send_tag(fd, BLOCK_ERASE_CMD, address, epcLen, epc, password, bank, offset, len, 0, NULL);
}

int blockWriteTagData(int fd, int epcLen, uint8_t *epc, uint8_t *password, int bank, int offset, int len, uint8_t *data, int address)
{
    return send_tag(fd, BLOCK_WRITE_CMD, address, epcLen, epc, password, bank, offset, len, 0, data);
}
