/*
 * STAND-IN for the camera maker's native updator engine, which writes firmware to real devices
 * and can't be had here. It holds only the entry points UpdatorEventsManager calls. It reads and
 * writes the simulated camera set file named by UPDATOR_CAMERA_SET (the format is described in
 * stubs/FlyCapture2Managed/FlyCapture2Managed.cs). A firmware file's first line is the new
 * firmware version, its second line the new build time.
 * Build: gcc -shared -fPIC -o libupdator.so updator.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define MAX_CAMERAS 64
#define LINE_LENGTH 512

typedef void (*message_callback)(const char *message);
typedef void (*progress_callback)(const char *action, int global_percent, int current_percent);

static message_callback s_message;
static progress_callback s_progress;

/* The camera set file's lines, and the fields of the camera lines. */
static char s_lines[MAX_CAMERAS * 2][LINE_LENGTH];
static int s_line_count;

typedef struct {
    int line;
    char bus[32];
    unsigned int serial;
    char model[64];
    char version[64];
    char build_time[64];
} camera;

static camera s_cameras[MAX_CAMERAS];
static int s_camera_count;

static void message(const char *format, const char *value)
{
    char text[LINE_LENGTH * 2];
    snprintf(text, sizeof text, format, value);
    if (s_message) {
        s_message(text);
    }
}

static const char *set_path(void)
{
    const char *path = getenv("UPDATOR_CAMERA_SET");
    return path ? path : "";
}

static void copy_field(char *target, size_t size, const char *start, const char *end)
{
    while (start < end && *start == ' ') start++;
    while (end > start && (end[-1] == ' ' || end[-1] == '\r' || end[-1] == '\n')) end--;
    size_t length = (size_t)(end - start) < size - 1 ? (size_t)(end - start) : size - 1;
    memcpy(target, start, length);
    target[length] = '\0';
}

/* Reads the camera set; returns 0, or -1 when it can't be read. */
static int read_set(void)
{
    FILE *file = fopen(set_path(), "r");
    s_line_count = 0;
    s_camera_count = 0;
    if (!file) {
        return -1;
    }
    while (s_line_count < MAX_CAMERAS * 2 && fgets(s_lines[s_line_count], LINE_LENGTH, file)) {
        char *line = s_lines[s_line_count];
        char *fields[8];
        int count = 0;
        char *p = line;
        while (*p == ' ') p++;
        if (*p != '#' && *p != '\n' && *p != '\r' && *p != '\0' && s_camera_count < MAX_CAMERAS) {
            fields[count++] = line;
            for (p = line; *p && count < 8; p++) {
                if (*p == '|') fields[count++] = p + 1;
            }
        }
        if (count >= 6) {
            camera *c = &s_cameras[s_camera_count++];
            char serial[32];
            c->line = s_line_count;
            copy_field(c->bus, sizeof c->bus, fields[0], fields[1] - 1);
            copy_field(serial, sizeof serial, fields[1], fields[2] - 1);
            c->serial = (unsigned int)strtoul(serial, NULL, 10);
            copy_field(c->model, sizeof c->model, fields[2], fields[3] - 1);
            copy_field(c->version, sizeof c->version, fields[4], fields[5] - 1);
            copy_field(c->build_time, sizeof c->build_time, fields[5], strchr(fields[5], '|') ? strchr(fields[5], '|') : fields[5] + strlen(fields[5]));
        }
        s_line_count++;
    }
    fclose(file);
    return 0;
}

static int is_camera_link(const camera *c)
{
    return strcmp(c->bus, "CameraLink") == 0;
}

/* The CameraLink camera of that index, or NULL. */
static camera *camera_link(unsigned int index)
{
    unsigned int found = 0;
    if (read_set() != 0) {
        return NULL;
    }
    for (int i = 0; i < s_camera_count; i++) {
        if (is_camera_link(&s_cameras[i]) && found++ == index) {
            return &s_cameras[i];
        }
    }
    return NULL;
}

int InitialLibrary(message_callback message_cb, progress_callback progress_cb)
{
    s_message = message_cb;
    s_progress = progress_cb;
    return 0;
}

int GetNumOfCameraLinkCameras(void)
{
    int count = 0;
    read_set();
    for (int i = 0; i < s_camera_count; i++) {
        count += is_camera_link(&s_cameras[i]);
    }
    return count;
}

int GetCameraLinkCameraSerial(unsigned int index, unsigned int *serial)
{
    camera *c = camera_link(index);
    if (!c) return -1;
    *serial = c->serial;
    return 0;
}

int GetCameraLinkFirmwareVersion(unsigned int index, char *text, int length)
{
    camera *c = camera_link(index);
    if (!c) return -1;
    snprintf(text, (size_t)length, "%s", c->version);
    return 0;
}

int GetCameraLinkFirmwareBuildTime(unsigned int index, char *text, int length)
{
    camera *c = camera_link(index);
    if (!c) return -1;
    snprintf(text, (size_t)length, "%s", c->build_time);
    return 0;
}

/* 0 for GZL-CL-22C5, 1 for GZL-CL-41C6, -1 for no such camera or model. */
int GetCameraLinkCameraModel(unsigned int index)
{
    camera *c = camera_link(index);
    if (!c) return -1;
    if (strstr(c->model, "22C5")) return 0;
    if (strstr(c->model, "41C6")) return 1;
    return -1;
}

/* Replaces the version and build time fields of the camera's line, and writes the set back. */
static int write_firmware(const camera *c, const char *version, const char *build_time)
{
    char *line = s_lines[c->line];
    char *fields[8];
    char rest[LINE_LENGTH];
    char *p = line;
    int count = 0;
    fields[count++] = line;
    for (; *p && count < 8; p++) {
        if (*p == '|') fields[count++] = p + 1;
    }
    snprintf(rest, sizeof rest, "%s", count > 6 ? fields[6] - 1 : "\n");
    fields[4][0] = '\0';
    snprintf(fields[4], LINE_LENGTH - (size_t)(fields[4] - line), "%s|%s%s", version, build_time, rest);

    FILE *file = fopen(set_path(), "w");
    if (!file) return -1;
    for (int i = 0; i < s_line_count; i++) {
        fputs(s_lines[i], file);
    }
    fclose(file);
    return 0;
}

int StartUpdateFirmware(int argc, char **argv, int ladybug2_head)
{
    const char *serial = NULL;
    long node = -1;
    camera *target = NULL;
    char version[64] = "";
    char build_time[64] = "";
    static const char *actions[] = { "erasing", "writing", "verifying", "restart" };

    if (argc < 2) {
        message("%sNo firmware file given.", "");
        return 1;
    }
    for (int i = 2; i < argc; i++) {
        if (strncmp(argv[i], "-SNR", 4) == 0) serial = argv[i] + 4;
        else if (strncmp(argv[i], "-N", 2) == 0) node = strtol(argv[i] + 2, NULL, 10);
        else if (strcmp(argv[i], "-clearMemChannel") == 0) message("%sMemory channels will be cleared.", "");
        else if (strncmp(argv[i], "-PTN", 4) != 0 && strcmp(argv[i], "-GUI") != 0) message("Option: %s", argv[i]);
    }
    if (ladybug2_head) {
        message("%sUpdating the Ladybug2 head.", "");
    }

    if (read_set() != 0) {
        message("Camera set %s can't be read.", set_path());
        return 2;
    }
    for (int i = 0, bus_node = 0; i < s_camera_count && !target; i++) {
        if (serial) {
            if (s_cameras[i].serial == strtoul(serial, NULL, 10)) target = &s_cameras[i];
        } else if (!is_camera_link(&s_cameras[i]) && bus_node++ == node) {
            target = &s_cameras[i];
        }
    }
    if (!target) {
        message("Camera %s not found.", serial ? serial : "of that node");
        return 3;
    }

    FILE *file = fopen(argv[1], "r");
    if (!file || !fgets(version, sizeof version, file) || !fgets(build_time, sizeof build_time, file)) {
        if (file) fclose(file);
        message("Firmware file %s can't be read.", argv[1]);
        return 4;
    }
    fclose(file);
    version[strcspn(version, "\r\n")] = '\0';
    build_time[strcspn(build_time, "\r\n")] = '\0';

    message("Writing firmware %s.", version);
    for (int step = 0; step < 4; step++) {
        message("Step: %s", actions[step]);
        for (int percent = 0; percent <= 100; percent += 25) {
            if (s_progress) s_progress(actions[step], (step * 100 + percent) / 4, percent);
            usleep(20000);
        }
    }
    if (write_firmware(target, version, build_time) != 0) {
        message("Camera set %s can't be written.", set_path());
        return 5;
    }
    message("Firmware %s written.", version);
    return 0;
}

int EncryptFile(const char *path)
{
    char target[LINE_LENGTH];
    FILE *in = fopen(path, "rb");
    FILE *out;
    int c;
    snprintf(target, sizeof target, "%s.enc", path);
    out = in ? fopen(target, "wb") : NULL;
    if (!out) {
        if (in) fclose(in);
        message("File %s can't be encrypted.", path);
        return 1;
    }
    while ((c = fgetc(in)) != EOF) {
        fputc(c ^ 0x5A, out);
    }
    fclose(in);
    fclose(out);
    message("Encrypted file written to %s.", target);
    return 0;
}
