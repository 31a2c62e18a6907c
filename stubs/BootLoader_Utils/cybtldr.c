/*
 * Stand-in for the vendor's native bootloader host library BootLoader_Utils.dll, which can't be
 * had here. Built as libBootLoader_Utils.so beside the program, where Mono finds it for that
 * name. CyBtldr_Program reads a .cyacd file (a hex header line, then one ":" row each of array
 * id, row number, data length, data and checksum), checks every row, then sends each row to the
 * device through the host's callbacks in packets no larger than the transfer size, reading the
 * device's answer to each:
 *   0x01, command, length (2 bytes, little-endian), data, checksum (2 bytes), 0x17
 * with command 0x37 for a piece of a row, 0x39 for its last piece (array id and row number
 * first) and 0x3B to leave the bootloader. An answer is 0x01, status, length, data, checksum, 0x17.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
    int (*OpenConnection)(void);
    int (*CloseConnection)(void);
    int (*ReadData)(unsigned char *buffer, int size);
    int (*WriteData)(unsigned char *buffer, int size);
    unsigned int MaxTransferSize;
} CyBtldr_CommunicationsData;

typedef void (*CyBtldr_ProgressUpdate)(unsigned char arrayId, unsigned short rowNumber);

enum
{
    ERR_FILE = 1,
    ERR_EOF = 2,
    ERR_LENGTH = 3,
    ERR_DATA = 4,
    ERR_COMM = 5,
    ERR_CHECKSUM = 8
};

enum
{
    PACKET_START = 0x01,
    PACKET_END = 0x17,
    PACKET_OVERHEAD = 7,
    CMD_SEND_DATA = 0x37,
    CMD_PROGRAM_ROW = 0x39,
    CMD_EXIT = 0x3B
};

typedef struct
{
    unsigned char arrayId;
    unsigned short rowNumber;
    unsigned short length;
    unsigned char *data;
} Row;

static int hexValue(char c)
{
    if (c >= '0' && c <= '9')
        return c - '0';
    if (c >= 'a' && c <= 'f')
        return c - 'a' + 10;
    if (c >= 'A' && c <= 'F')
        return c - 'A' + 10;
    return -1;
}

/* Turns the hex text into bytes; -1 when it isn't an even run of hex digits. */
static long parseHex(const char *text, size_t length, unsigned char *out)
{
    size_t i;
    if (length % 2 != 0)
        return -1;
    for (i = 0; i < length; i += 2)
    {
        int high = hexValue(text[i]);
        int low = hexValue(text[i + 1]);
        if (high < 0 || low < 0)
            return -1;
        out[i / 2] = (unsigned char)(high << 4 | low);
    }
    return (long)(length / 2);
}

static size_t trimmedLength(const char *line)
{
    size_t length = strlen(line);
    while (length > 0 && (line[length - 1] == '\n' || line[length - 1] == '\r'))
        length--;
    return length;
}

static int parseRow(const char *line, Row *row)
{
    size_t length = trimmedLength(line);
    unsigned char *bytes = malloc(length / 2 + 1);
    long count = parseHex(line + 1, length - 1, bytes);
    unsigned char sum = 0;
    long i;
    if (count < 0)
    {
        free(bytes);
        return ERR_DATA;
    }
    if (count < 6 || count != 6 + (bytes[3] << 8 | bytes[4]))
    {
        free(bytes);
        return ERR_LENGTH;
    }
    for (i = 0; i < count; i++)
        sum += bytes[i];
    if (sum != 0)
    {
        free(bytes);
        return ERR_CHECKSUM;
    }
    row->arrayId = bytes[0];
    row->rowNumber = (unsigned short)(bytes[1] << 8 | bytes[2]);
    row->length = (unsigned short)(bytes[3] << 8 | bytes[4]);
    row->data = bytes;
    memmove(bytes, bytes + 5, row->length);
    return 0;
}

/* Reads and checks the whole file; rows is set to a new array of count rows. */
static int readFile(const char *file, Row **rows, size_t *count)
{
    FILE *stream = fopen(file, "r");
    char *line = NULL;
    size_t capacity = 0;
    size_t allocated = 0;
    int err = 0;
    unsigned char header[64];
    *rows = NULL;
    *count = 0;
    if (stream == NULL)
        return ERR_FILE;
    if (getline(&line, &capacity, stream) < 0)
        err = ERR_EOF;
    else if (trimmedLength(line) > 2 * sizeof header || parseHex(line, trimmedLength(line), header) <= 0)
        err = ERR_DATA;
    while (err == 0 && getline(&line, &capacity, stream) >= 0)
    {
        if (line[0] != ':')
            continue;
        if (*count == allocated)
        {
            allocated = allocated * 2 + 16;
            *rows = realloc(*rows, allocated * sizeof(Row));
        }
        err = parseRow(line, &(*rows)[*count]);
        if (err == 0)
            (*count)++;
    }
    free(line);
    fclose(stream);
    return err;
}

static void putChecksum(unsigned char *packet, size_t length)
{
    unsigned short sum = 0;
    size_t i;
    for (i = 0; i < length; i++)
        sum += packet[i];
    sum = (unsigned short)(1 + ~sum);
    packet[length] = (unsigned char)sum;
    packet[length + 1] = (unsigned char)(sum >> 8);
    packet[length + 2] = PACKET_END;
}

/* Sends one packet and, unless told not to, returns the status of the device's answer. */
static int sendPacket(CyBtldr_CommunicationsData *comm, unsigned char command,
                      const unsigned char *prefix, size_t prefixLength,
                      const unsigned char *data, size_t dataLength, int awaitAnswer)
{
    unsigned char packet[PACKET_OVERHEAD + 65536 + 3];
    unsigned char answer[PACKET_OVERHEAD];
    size_t length = prefixLength + dataLength;
    packet[0] = PACKET_START;
    packet[1] = command;
    packet[2] = (unsigned char)length;
    packet[3] = (unsigned char)(length >> 8);
    memcpy(packet + 4, prefix, prefixLength);
    memcpy(packet + 4 + prefixLength, data, dataLength);
    putChecksum(packet, 4 + length);
    if (comm->WriteData(packet, (int)(length + PACKET_OVERHEAD)) != 0)
        return ERR_COMM;
    if (!awaitAnswer)
        return 0;
    if (comm->ReadData(answer, sizeof answer) != 0 || answer[0] != PACKET_START)
        return ERR_COMM;
    return answer[1];
}

static int programRow(CyBtldr_CommunicationsData *comm, const Row *row)
{
    size_t room = comm->MaxTransferSize - PACKET_OVERHEAD;
    size_t offset = 0;
    unsigned char address[3];
    int err;
    if (comm->MaxTransferSize <= PACKET_OVERHEAD + sizeof address)
        return ERR_LENGTH;
    while (row->length - offset > room - sizeof address)
    {
        err = sendPacket(comm, CMD_SEND_DATA, NULL, 0, row->data + offset, room, 1);
        if (err != 0)
            return err;
        offset += room;
    }
    address[0] = row->arrayId;
    address[1] = (unsigned char)row->rowNumber;
    address[2] = (unsigned char)(row->rowNumber >> 8);
    return sendPacket(comm, CMD_PROGRAM_ROW, address, sizeof address,
                      row->data + offset, row->length - offset, 1);
}

int CyBtldr_Program(const char *file, const unsigned char *securityKey, unsigned char appId,
                    CyBtldr_CommunicationsData *comm, CyBtldr_ProgressUpdate update)
{
    Row *rows;
    size_t count;
    size_t i;
    int err = readFile(file, &rows, &count);
    (void)securityKey;
    (void)appId;
    if (err == 0)
        err = comm->OpenConnection() == 0 ? 0 : ERR_COMM;
    if (err == 0)
    {
        for (i = 0; i < count && err == 0; i++)
        {
            err = programRow(comm, &rows[i]);
            if (err == 0 && update != NULL)
                update(rows[i].arrayId, rows[i].rowNumber);
        }
        if (err == 0)
            err = sendPacket(comm, CMD_EXIT, NULL, 0, NULL, 0, 0);
        comm->CloseConnection();
    }
    for (i = 0; i < count; i++)
        free(rows[i].data);
    free(rows);
    return err;
}
