/* Stand-in for the VxCAN.dll driver and its hardware: virtual modules from VXCAN_MODULES, one shared virtual bus.
 *
 * VXCAN_MODULES holds entries "Name,TypeID,COM,Ports" joined by ';' (read on first use; default
 * "I-7565-H2,1004,3,2;I-7565M-FD,1009,4,2", four ports). Every module sits on its COM number at 115200 baud.
 * A frame sent on an open port is queued on every other open port (classic-opened ports get no FD frames).
 * Before any search every module is listed; a search reads VXCAN_MODULES again, takes SEARCH_MS (its progress is the
 * elapsed share; VxCAN_StopSearch ends it at once), and when it finishes it lists the
 * modules it found (and closes all ports, since port numbers change). Built by stubs/stubs.targets into libVxCAN.so. */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

#define NO_ERR 0u
#define ERR_CANIN_EMPTY 1001u
#define ERR_CANIN_FULL 1002u
#define ERR_CANOUT_EMPTY 1003u
#define ERR_CANOUT_FULL 1004u
#define ERR_INVALID 1005u
#define ERR_PORT 1006u
#define HW_NOT_SUPPORTED 1000000u

#define MAX_MODULES 32
#define MAX_PORTS 50 /* the callers' port arrays hold 50 entries */
#define QUEUE_LEN 1000
#define COM_BAUD 115200u
#define DEFAULT_MODULES "I-7565-H2,1004,3,2;I-7565M-FD,1009,4,2"
#define SEARCH_MS 3000.0

typedef struct { char name[64]; uint32_t type, com, ports; } Module;
typedef struct { uint32_t id; uint8_t mode, rtr, fdf, len; uint8_t data[64]; double ts; } Frame;
typedef struct { int module, channel, open, fd; int head, count; Frame q[QUEUE_LEN]; } Port;

static pthread_once_t once = PTHREAD_ONCE_INIT;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct timespec start;
static Module modules[MAX_MODULES];
static int nmodules;
static int listed[MAX_MODULES]; /* 1 if the module is in the port list */
static int found[MAX_MODULES];  /* result of the running search */
static int searching, percent = 100;
static double search_start;
static Port ports[MAX_PORTS];
static int nports;
static int log_on[256], log_dirs_made;

static const uint32_t can_bauds[] = { 10000, 20000, 50000, 100000, 125000, 250000, 500000, 800000, 1000000 };

/* Rebuilds the port table from the listed modules; every port starts closed and empty. Lock held (or in init). */
static void build_ports(void)
{
    memset(ports, 0, sizeof ports);
    nports = 0;
    for (int m = 0; m < nmodules; m++)
        for (uint32_t c = 1; listed[m] && c <= modules[m].ports && nports < MAX_PORTS; c++) {
            ports[nports].module = m;
            ports[nports++].channel = (int)c;
        }
}

/* Reads the attached modules from VXCAN_MODULES; done at start and again by each search. Lock held (or in init). */
static void read_modules(void)
{
    const char *env = getenv("VXCAN_MODULES");
    char *spec = strdup(env ? env : DEFAULT_MODULES), *save = NULL;
    nmodules = 0;
    for (char *e = strtok_r(spec, ";", &save); e && nmodules < MAX_MODULES; e = strtok_r(NULL, ";", &save)) {
        char name[64];
        unsigned type, com, n;
        if (sscanf(e, " %63[^,],%u,%u,%u", name, &type, &com, &n) != 4 || n == 0 || com > 255)
            continue;
        Module *m = &modules[nmodules++];
        strcpy(m->name, name);
        m->type = type;
        m->com = com;
        m->ports = n;
    }
    free(spec);
}

static void init(void)
{
    clock_gettime(CLOCK_MONOTONIC, &start);
    read_modules();
    for (int m = 0; m < nmodules; m++)
        listed[m] = 1;
    build_ports();
}

static void enter(void)
{
    pthread_once(&once, init);
    pthread_mutex_lock(&lock);
}

static uint32_t leave(uint32_t status)
{
    pthread_mutex_unlock(&lock);
    return status;
}

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (double)(t.tv_sec - start.tv_sec) * 1000.0 + (double)(t.tv_nsec - start.tv_nsec) / 1e6;
}

static int is_fd_type(uint32_t type)
{
    return (type >= 1008 && type <= 1011) || type == 2011 || type == 2012;
}

static int valid_baud(uint32_t baud)
{
    for (size_t i = 0; i < sizeof can_bauds / sizeof can_bauds[0]; i++)
        if (can_bauds[i] == baud)
            return 1;
    return 0;
}

static void make_log_dirs(void)
{
    mkdir("C:", 0777);
    mkdir("C:/VxCANLogger", 0777);
    log_dirs_made = 1;
}

static void log_frame(int port, const char *dir, const Frame *f)
{
    if (!log_on[port])
        return;
    char path[64];
    snprintf(path, sizeof path, "C:/VxCANLogger/VxCANPort%02d.txt", port);
    FILE *fp = fopen(path, "a");
    if (!fp && errno == ENOENT) {
        make_log_dirs();
        fp = fopen(path, "a");
    }
    if (!fp)
        return;
    fprintf(fp, "%s ID=%08X Mode=%u RTR=%u FDF=%u Len=%u Data=", dir, f->id, f->mode, f->rtr, f->fdf, f->len);
    for (int i = 0; i < f->len; i++)
        fprintf(fp, i ? " %02X" : "%02X", f->data[i]);
    fprintf(fp, " Time=%.3f\n", f->ts);
    fclose(fp);
}

/* Ends a running search: the found modules become the listed ones. Call with lock held. */
static void finish_search(void)
{
    if (!searching)
        return;
    searching = 0;
    percent = 100;
    memcpy(listed, found, sizeof listed);
    build_ports();
}

static int in_list(uint32_t v, uint8_t n, const void *list, int bytes)
{
    for (int i = 0; i < n; i++)
        if ((bytes ? ((const uint8_t *)list)[i] : ((const uint32_t *)list)[i]) == v)
            return 1;
    return 0;
}

uint32_t VxCAN_DLL_Ver(char *ver)
{
    if (!ver)
        return ERR_INVALID;
    strcpy(ver, "VxCAN stand-in V1.00");
    return NO_ERR;
}

uint32_t VxCAN_GetCurrentCOMPorts(uint8_t *count, uint8_t *list)
{
    if (!count || !list)
        return ERR_INVALID;
    enter();
    uint8_t n = 0;
    for (int m = 0; m < nmodules; m++)
        if (!in_list(modules[m].com, n, list, 1))
            list[n++] = (uint8_t)modules[m].com;
    *count = n;
    return leave(NO_ERR);
}

uint32_t VxCAN_SearchCANModuleExAll(uint8_t ncom, uint8_t *coms, uint8_t nbaud, uint32_t *bauds,
                                    uint8_t ndata, uint32_t *data, uint8_t nstop, uint32_t *stop,
                                    uint8_t nparity, uint32_t *parity, uint8_t ncheck, uint32_t *check)
{
    (void)ndata; (void)data; (void)nstop; (void)stop; (void)nparity; (void)parity; (void)ncheck; (void)check;
    if ((ncom && !coms) || (nbaud && !bauds))
        return ERR_INVALID;
    enter();
    read_modules();
    for (int m = 0; m < nmodules; m++)
        found[m] = in_list(modules[m].com, ncom, coms, 1) && in_list(COM_BAUD, nbaud, bauds, 0);
    searching = 1;
    percent = 0;
    search_start = now_ms();
    return leave(NO_ERR);
}

uint32_t VxCAN_SearchCANModuleEx(uint8_t ncom, uint8_t *coms, uint8_t nbaud, uint32_t *bauds)
{
    return VxCAN_SearchCANModuleExAll(ncom, coms, nbaud, bauds, 0, NULL, 0, NULL, 0, NULL, 0, NULL);
}

uint32_t VxCAN_SearchCANModule(void)
{
    enter();
    read_modules();
    for (int m = 0; m < nmodules; m++)
        found[m] = 1;
    searching = 1;
    percent = 0;
    search_start = now_ms();
    return leave(NO_ERR);
}

uint32_t VxCAN_IsSearchCANModuleOK(uint8_t *pct)
{
    if (!pct)
        return ERR_INVALID;
    enter();
    if (searching && (percent = (int)((now_ms() - search_start) * 100.0 / SEARCH_MS)) >= 100)
        finish_search();
    *pct = (uint8_t)percent;
    return leave(NO_ERR);
}

uint32_t VxCAN_StopSearch(void)
{
    enter();
    finish_search();
    return leave(NO_ERR);
}

uint32_t VxCAN_TotalCANPort(uint8_t *total, uint32_t *types, uint32_t *coms, uint32_t *bauds,
                            char **names, char **vers, uint8_t *local)
{
    if (!total)
        return ERR_INVALID;
    enter();
    for (int p = 0; p < nports; p++) {
        const Module *m = &modules[ports[p].module];
        if (types) types[p] = m->type;
        if (coms) coms[p] = m->com;
        if (bauds) bauds[p] = COM_BAUD;
        if (names && names[p]) { strncpy(names[p], m->name, 255); names[p][255] = 0; }
        if (vers && vers[p]) { strncpy(vers[p], "V1.00", 255); vers[p][255] = 0; }
        if (local) local[p] = (uint8_t)ports[p].channel;
    }
    *total = (uint8_t)nports;
    return leave(NO_ERR);
}

/* (Re)opens a listed port with an empty queue. Call with lock held. */
static uint32_t open_port(uint8_t port, int fd)
{
    ports[port].open = 1;
    ports[port].fd = fd;
    ports[port].head = ports[port].count = 0;
    return NO_ERR;
}

uint32_t VxCAN_OpenCAN(uint8_t port, uint32_t baud)
{
    enter();
    if (port >= nports)
        return leave(ERR_PORT);
    if (!valid_baud(baud))
        return leave(ERR_INVALID);
    return leave(open_port(port, 0));
}

uint32_t VxCAN_OpenCAN_And_FD(uint8_t port, uint32_t arb, uint32_t data)
{
    enter();
    if (port >= nports)
        return leave(ERR_PORT);
    if (!is_fd_type(modules[ports[port].module].type))
        return leave(HW_NOT_SUPPORTED);
    if (!valid_baud(arb) || data == 0)
        return leave(ERR_INVALID);
    return leave(open_port(port, 1));
}

uint32_t VxCAN_CloseCAN(uint8_t port)
{
    enter();
    if (port >= nports)
        return leave(ERR_PORT);
    ports[port].open = ports[port].head = ports[port].count = 0;
    return leave(NO_ERR);
}

uint32_t VxCAN_ResetCAN(uint8_t port)
{
    enter();
    if (port >= nports)
        return leave(ERR_PORT);
    ports[port].head = ports[port].count = 0;
    return leave(NO_ERR);
}

uint32_t VxCAN_ClearRxBuffer(uint8_t port)
{
    return VxCAN_ResetCAN(port);
}

uint32_t VxCAN_ClearTxBuffer(uint8_t port)
{
    enter();
    return leave(port >= nports ? ERR_PORT : NO_ERR);
}

uint32_t VxCAN_SendCAN_And_FD(uint8_t port, uint32_t id, uint8_t mode, uint8_t rtr, uint8_t fdf, uint8_t len,
                              const uint8_t *data)
{
    enter();
    if (port >= nports || !ports[port].open)
        return leave(ERR_PORT);
    if (fdf && !ports[port].fd)
        return leave(HW_NOT_SUPPORTED);
    if (len > (fdf ? 64 : 8) || (len && !data))
        return leave(ERR_INVALID);
    Frame f = { id, mode, rtr, fdf ? 1 : 0, len, { 0 }, now_ms() };
    if (len)
        memcpy(f.data, data, len);
    log_frame(port, "Tx", &f);
    for (int q = 0; q < nports; q++) {
        Port *p = &ports[q];
        if (q == port || !p->open || (f.fdf && !p->fd) || p->count == QUEUE_LEN)
            continue; /* a full queue drops the frame, as a real overrun would */
        p->q[(p->head + p->count++) % QUEUE_LEN] = f;
        log_frame(q, "Rx", &f);
    }
    return leave(NO_ERR);
}

uint32_t VxCAN_Send(uint8_t port, uint32_t id, uint8_t mode, uint8_t rtr, uint8_t len, const uint8_t *data)
{
    return VxCAN_SendCAN_And_FD(port, id, mode, rtr, 0, len, data);
}

uint32_t VxCAN_RxMsgCount(uint8_t port, uint16_t *count)
{
    if (!count)
        return ERR_INVALID;
    enter();
    if (port >= nports || !ports[port].open)
        return leave(ERR_PORT);
    *count = (uint16_t)ports[port].count;
    return leave(NO_ERR);
}

uint32_t VxCAN_ReceiveCAN_And_FD(uint8_t port, uint32_t *id, uint8_t *mode, uint8_t *rtr, uint8_t *fdf,
                                 uint8_t *len, uint8_t *data, double *ts)
{
    enter();
    if (port >= nports || !ports[port].open)
        return leave(ERR_PORT);
    Port *p = &ports[port];
    if (p->count == 0)
        return leave(ERR_CANIN_EMPTY);
    Frame f = p->q[p->head];
    p->head = (p->head + 1) % QUEUE_LEN;
    p->count--;
    if (!fdf && f.len > 8)
        f.len = 8; /* classic Receive; FD frames are not queued on classic ports anyway */
    if (id) *id = f.id;
    if (mode) *mode = f.mode;
    if (rtr) *rtr = f.rtr;
    if (fdf) *fdf = f.fdf;
    if (len) *len = f.len;
    if (data) memcpy(data, f.data, f.len);
    if (ts) *ts = f.ts;
    return leave(NO_ERR);
}

uint32_t VxCAN_Receive(uint8_t port, uint32_t *id, uint8_t *mode, uint8_t *rtr, uint8_t *len, uint8_t *data,
                       double *ts)
{
    return VxCAN_ReceiveCAN_And_FD(port, id, mode, rtr, NULL, len, data, ts);
}

uint32_t VxCAN_CANStatus(uint8_t port, uint32_t *module_status, uint32_t *chip_status)
{
    enter();
    if (port >= nports || !ports[port].open)
        return leave(ERR_PORT);
    if (module_status) *module_status = 0;
    if (chip_status) *chip_status = 0;
    return leave(NO_ERR);
}

uint32_t VxCAN_EnableSystemLog(uint8_t port, uint8_t on)
{
    enter();
    if (!log_dirs_made)
        make_log_dirs();
    log_on[port] = on != 0;
    return leave(NO_ERR);
}

uint32_t VxCAN_dwIPToBYTEArray(uint32_t ip, uint8_t *bytes)
{
    if (!bytes)
        return ERR_INVALID;
    for (int i = 0; i < 4; i++)
        bytes[i] = (uint8_t)(ip >> (24 - 8 * i));
    return NO_ERR;
}

uint32_t VxCAN_BYTEArrayTodwIP(const uint8_t *bytes, uint32_t *ip)
{
    if (!bytes || !ip)
        return ERR_INVALID;
    *ip = (uint32_t)bytes[0] << 24 | (uint32_t)bytes[1] << 16 | (uint32_t)bytes[2] << 8 | bytes[3];
    return NO_ERR;
}

uint32_t VxCAN_GetErrorString(uint32_t code, char *text)
{
    static const struct { uint32_t code; const char *text; } texts[] = {
        { NO_ERR, "No error" },
        { ERR_CANIN_EMPTY, "CAN input buffer empty" },
        { ERR_CANIN_FULL, "CAN input buffer full" },
        { ERR_CANOUT_EMPTY, "CAN output buffer empty" },
        { ERR_CANOUT_FULL, "CAN output buffer full" },
        { ERR_INVALID, "Invalid setting" },
        { ERR_PORT, "VxCAN port error" },
        { HW_NOT_SUPPORTED, "Not supported by this hardware" },
    };
    if (!text)
        return ERR_INVALID;
    for (size_t i = 0; i < sizeof texts / sizeof texts[0]; i++)
        if (texts[i].code == code) {
            strcpy(text, texts[i].text);
            return NO_ERR;
        }
    sprintf(text, "Unknown error code %u", code);
    return NO_ERR;
}
