/*
 * Stand-in: the wire format shared by the stand-in driver (uhf_driver.c) and the stand-in reader
 * (uhf_reader.c). The real driver and reader are a vendor binary and a device; nothing here is
 * theirs. The command codes mirror R101_UHFDemo.Cmd and the structs mirror the UHFReader structs
 * byte for byte (sequential layout, natural alignment).
 *
 * A frame, both ways: 0x5A, cmd, address (2 bytes, little endian), err_code, length (2 bytes,
 * little endian), then length bytes of data.
 */
#ifndef UHF_PROTO_H
#define UHF_PROTO_H

#include <stdint.h>
#include <string.h>

#define FRAME_MAGIC 0x5A
#define FRAME_HEAD 7
#define FRAME_MAX_DATA 1024

enum {
    GET_VERSION_CMD = 0x01,
    SET_CAN_ID_CMD = 0x02,
    SET_CAN_BAUDRATE_CMD = 0x03,
    GET_CAN_ID_CMD = 0x04,
    GET_CAN_BAUDRATE_CMD = 0x05,
    SET_ADDRESS_CMD = 0x06,
    SET_BAUDRATE_CMD = 0x07,
    SET_POWER_CMD = 0x08,
    SET_REGION_CMD = 0x09,
    SET_WORKMODE_CMD = 0x0A,
    GET_BASICPARAM_CMD = 0x0B,
    SET_BASICPARAM_CMD = 0x0C,
    GET_AUTOPARAM_CMD = 0x0D,
    SET_DEFAULT_CMD = 0x0E,
    SET_AUTOPARAM_CMD = 0x0F,
    SET_FREQUENCY_CMD = 0x10,
    SET_TURNONAUTO_CMD = 0x11,
    GET_INVPARAM_CMD = 0x12,
    SET_INVPARAM_CMD = 0x13,
    GET_GPIO_CMD = 0x14,
    SET_GPIO_CMD = 0x15,
    INVENTORY_ONCE_CMD = 0x16,
    INVENTORY_START_CMD = 0x17,
    INVENTORY_STOP_CMD = 0x18,
    INVENTORY_DATA_CMD = 0x19,
    READ_TAG_CMD = 0x1A,
    WRITE_TAG_CMD = 0x1B,
    INVENTORY_FILTER_CMD = 0x1C,
    LOCK_TAG_CMD = 0x1D,
    KILL_TAG_CMD = 0x1E,
    BLOCK_ERASE_CMD = 0x1F,
    BLOCK_WRITE_CMD = 0x20,
    TEST_CMD = 0x7F
};

/* The error codes that ReportError names. */
enum { ERR_NO_TAG = 2, ERR_PROTECTED = 5, ERR_PARAMETER = 7, ERR_NO_MEMORY = 8, ERR_PASSWORD = 9, ERR_KILL_ZERO = 10 };

#define EPC_MAX 64

typedef struct { uint8_t hardVer[4]; uint8_t firmVer[4]; uint8_t readerType; } version_s;

typedef struct { uint8_t id[EPC_MAX]; int32_t len; int32_t rssi; int32_t count; } EPC;

typedef struct {
    uint8_t BaudRate, Power, ReaderAddress, WorkMode, EnableBuzzer, Region, ReadDuration, ReadTimes, Reserve8, Reserve9;
    uint8_t IP1, IP2, IP3, IP4, Mask1, Mask2, Mask3, Mask4, Gateway1, Gateway2, Gateway3, Gateway4;
    uint8_t MAC1, MAC2, MAC3, MAC4, MAC5, MAC6, Port1, Port2;
} tagReaderBasicParam;

typedef struct {
    uint8_t AutoMode, OutInterface, OutputManner, Report_Interval, Report_Condition, Report_Output, Antenna, TriggerMode;
    uint8_t Reserve2, Reserve5, Reserve9, Reserve10, Reserve11, Reserve12, Reserve24, Reserve25, Reserve26, Reserve30, Reserve32;
    uint8_t HostIP1, HostIP2, HostIP3, HostIP4, Port1, Port2;
} tagReaderAutoParam;

typedef struct { uint8_t InitQ, Session, Q_status; } InvParam;

typedef struct { int32_t gpio, level, direction; } gpioinfo_s;

/* The data of every tag request: read, write, block write and erase, filter, lock and kill.
 * offset and len are bytes, but bits for the filter; flag is the lock flag. */
typedef struct {
    int32_t epcLen;
    uint8_t epc[EPC_MAX];
    uint8_t password[4];
    int32_t bank, offset, len, flag;
    uint8_t data[256];
} tag_request;

/* Writes a frame's head; the data follows it. */
static inline void frame_head(uint8_t *frame, int cmd, int address, int err, int len)
{
    frame[0] = FRAME_MAGIC;
    frame[1] = (uint8_t)cmd;
    frame[2] = address & 0xFF;
    frame[3] = (address >> 8) & 0xFF;
    frame[4] = (uint8_t)err;
    frame[5] = len & 0xFF;
    frame[6] = (len >> 8) & 0xFF;
}

/* Drops what comes before the next frame in buf; returns the data length of that frame once all of it
 * is there, else -1. */
static inline int next_frame(uint8_t *buf, int *have)
{
    for (;;) {
        int start = 0;
        while (start < *have && buf[start] != FRAME_MAGIC)
            start++;
        memmove(buf, buf + start, *have - start);
        *have -= start;
        if (*have < FRAME_HEAD)
            return -1;
        int len = buf[5] | (buf[6] << 8);
        if (len <= FRAME_MAX_DATA)
            return *have < FRAME_HEAD + len ? -1 : len;
        memmove(buf, buf + 1, --*have); /* not a frame: skip the magic byte */
    }
}

/* Drops the frame at the start of buf. */
static inline void drop_frame(uint8_t *buf, int *have, int len)
{
    memmove(buf, buf + FRAME_HEAD + len, *have - FRAME_HEAD - len);
    *have -= FRAME_HEAD + len;
}

#endif
