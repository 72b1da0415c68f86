/*
 * Stand-in for the keyboard, mouse and clipboard of Windows (user32.dll: SendInput, OpenClipboard,
 * EmptyClipboard, SetClipboardData, CloseClipboard; kernel32.dll: GlobalAlloc, GlobalLock,
 * GlobalUnlock), for machines that have none. stubs/env.sh builds it under both DLL names.
 * Each input event and each clipboard text is appended, one a line, to the file named by
 * STUB_INPUT_LOG, so a run shows what the app pressed, moved and copied.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int32_t dx, dy, mouseData; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } MOUSEINPUT;
typedef struct { uint16_t wVk, wScan; uint32_t dwFlags, time; uintptr_t dwExtraInfo; } KEYBDINPUT;
typedef struct { uint32_t type; union { MOUSEINPUT mi; KEYBDINPUT ki; } u; } INPUT;

static int clipboard_open;
static void *clipboard_data; /* owned by the clipboard once set, as on Windows */

static FILE *open_log(void)
{
    const char *path = getenv("STUB_INPUT_LOG");
    return path && *path ? fopen(path, "a") : NULL;
}

uint32_t SendInput(uint32_t count, const INPUT *inputs, int size)
{
    if (size != (int)sizeof(INPUT)) return 0;
    FILE *log = open_log();
    if (!log) return 0;
    for (uint32_t i = 0; i < count; i++) {
        const INPUT *in = &inputs[i];
        if (in->type == 0)
            fprintf(log, "mouse dx=%d dy=%d data=%d flags=0x%04x\n",
                    in->u.mi.dx, in->u.mi.dy, in->u.mi.mouseData, in->u.mi.dwFlags);
        else if (in->type == 1)
            fprintf(log, "key vk=0x%02x scan=%u flags=0x%04x\n", in->u.ki.wVk, in->u.ki.wScan, in->u.ki.dwFlags);
    }
    fclose(log);
    return count;
}

int OpenClipboard(void *owner)
{
    (void)owner;
    if (clipboard_open) return 0;
    clipboard_open = 1;
    return 1;
}

int EmptyClipboard(void) { return clipboard_open; }

int CloseClipboard(void)
{
    int was_open = clipboard_open;
    clipboard_open = 0;
    return was_open;
}

void *GlobalAlloc(uint32_t flags, size_t bytes)
{
    (void)flags;
    return calloc(1, bytes ? bytes : 1);
}

void *GlobalLock(void *mem) { return mem; }

int GlobalUnlock(void *mem) { (void)mem; return 0; }

/* Writes the UTF-16 text as UTF-8, a line break written as \n and a backslash as \\. */
void *SetClipboardData(uint32_t format, void *mem)
{
    if (!clipboard_open || format != 13 || !mem) return NULL;
    FILE *log = open_log();
    if (!log) return NULL;
    fputs("clipboard ", log);
    const uint16_t *s = mem;
    for (size_t i = 0; s[i]; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c == '\n') fputs("\\n", log);
        else if (c == '\\') fputs("\\\\", log);
        else if (c < 0x80) fputc((int)c, log);
        else if (c < 0x800) fprintf(log, "%c%c", 0xC0 | (c >> 6), 0x80 | (c & 0x3F));
        else if (c < 0x10000) fprintf(log, "%c%c%c", 0xE0 | (c >> 12), 0x80 | ((c >> 6) & 0x3F), 0x80 | (c & 0x3F));
        else fprintf(log, "%c%c%c%c", 0xF0 | (c >> 18), 0x80 | ((c >> 12) & 0x3F), 0x80 | ((c >> 6) & 0x3F), 0x80 | (c & 0x3F));
    }
    fputc('\n', log);
    fclose(log);
    free(clipboard_data);
    clipboard_data = mem;
    return mem;
}
