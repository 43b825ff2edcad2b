/*
 * bnimaging: a stand-in for bnimaging.dll, BlueNote's own native imaging library, which is not
 * available. Written for Linux/Mono: built into libbnimaging.so by BnFilter/BnFilter.csproj,
 * and found by Mono through the dllmap in BnFilter.dll.config. It exports the C functions that
 * BnFilter/src/BnInvoke.cs binds, with the meanings their C# callers give them. Files are
 * loaded and saved, and pictures painted, through libgdiplus (Mono's System.Drawing backend).
 *
 * An image is 8 bit with a palette (a gray palette for gray images) or 24 bit BGR; its rows are
 * stored bottom-up and padded to 4 bytes, as in a Windows DIB (BnImage.ToBitmap, FromBitmap and
 * GetBits copy them as they are). A 4 bit image is kept as an 8 bit one. A region x, y, xb, yb is
 * in top-down image coordinates with xb, yb exclusive; it is clipped to the images it is used on.
 */
#include <errno.h>
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---- the few libgdiplus declarations needed (libgdiplus ships no headers) ---- */

typedef int GpStatus;
typedef uint16_t WCHAR;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { int X, Y, Width, Height; } GpRect;
typedef struct {
    unsigned Width, Height;
    int Stride;
    int PixelFormat;
    void *Scan0;
    uintptr_t Reserved;
    char priv[256];   /* older libgdiplus builds keep private fields after the public ones */
} BitmapData;
typedef struct {
    GUID Clsid, FormatID;
    const WCHAR *CodecName, *DllName, *FormatDescription, *FilenameExtension, *MimeType;
    uint32_t Flags, Version, SigCount, SigSize;
    const uint8_t *SigPattern, *SigMask;
} ImageCodecInfo;
typedef struct { uint32_t Flags, Count, Entries[256]; } ColorPalette;
typedef struct { uint32_t Version; void *Callback; int SuppressThread, SuppressCodecs; } StartupInput;
typedef struct { void *Hook, *Unhook; } StartupOutput;

GpStatus GdiplusStartup(uintptr_t *token, const StartupInput *input, StartupOutput *output);
GpStatus GdipLoadImageFromFile(const WCHAR *file, void **image);
GpStatus GdipSaveImageToFile(void *image, const WCHAR *file, const GUID *encoder, const void *params);
GpStatus GdipGetImageEncodersSize(unsigned *count, unsigned *size);
GpStatus GdipGetImageEncoders(unsigned count, unsigned size, ImageCodecInfo *encoders);
GpStatus GdipGetImageRawFormat(void *image, GUID *format);
GpStatus GdipGetImagePixelFormat(void *image, int *format);
GpStatus GdipGetImageFlags(void *image, unsigned *flags);
GpStatus GdipGetImageWidth(void *image, unsigned *width);
GpStatus GdipGetImageHeight(void *image, unsigned *height);
GpStatus GdipSetImagePalette(void *image, const ColorPalette *palette);
GpStatus GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, void **bitmap);
GpStatus GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned flags, int format, BitmapData *data);
GpStatus GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
GpStatus GdipDisposeImage(void *image);
GpStatus GdipCreateFromHDC(void *hdc, void **graphics);
GpStatus GdipDeleteGraphics(void *graphics);
GpStatus GdipSetClipRectI(void *graphics, int x, int y, int w, int h, int combineMode);
GpStatus GdipSetInterpolationMode(void *graphics, int mode);
GpStatus GdipSetPixelOffsetMode(void *graphics, int mode);
GpStatus GdipDrawImageRectI(void *graphics, void *image, int x, int y, int w, int h);

#define FLAG_RGB        0x00000010 /* ImageFlagsColorSpaceRGB */
#define PF_INDEXED      0x00010000
#define PF_8BPP_INDEXED 0x00030803
#define PF_16BPP_GRAY   0x00101004
#define PF_24BPP_RGB    0x00021808
#define PF_32BPP_RGB    0x00022009
#define PF_32BPP_ARGB   0x0026200A
#define LOCK_READ       1
#define INTERP_NEAREST  5
#define PIXOFS_HALF     4

/* ---- the image ---- */

typedef struct {
    int width, height, bpp, format, gray, stride;
    unsigned char *bits;
    uint32_t pal[256];   /* 0xRRGGBB */
    char *error;
} Image;

/* BnFormat codes */
enum { FMT_UNKNOWN, FMT_BMP, FMT_GIF, FMT_JPEG, FMT_PNG, FMT_ICON, FMT_TIFF, FMT_WMF = 10 };

/* ArithmeticType as (int): its code less 10 */
enum { OP_DIFF, OP_MAP, OP_MIN, OP_MAX, OP_ADD, OP_SUB, OP_MUL, OP_DIV, OP_AVG, OP_DARKEST,
       OP_LIGHTEST, OP_AND, OP_OR, OP_XOR };

static void set_error(Image *im, const char *fmt, ...)
{
    char buf[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(buf, sizeof buf, fmt, ap);
    va_end(ap);
    free(im->error);
    im->error = strdup(buf);
}

static int alloc_bits(Image *im, int width, int height, int bpp)
{
    if (bpp == 4) bpp = 8;
    if (width <= 0 || height <= 0 || (bpp != 8 && bpp != 24)) return 0;
    int stride = (width * (bpp / 8) + 3) & ~3;
    unsigned char *bits = calloc((size_t)stride * height, 1);
    if (!bits) return 0;
    free(im->bits);
    im->bits = bits;
    im->width = width;
    im->height = height;
    im->bpp = bpp;
    im->stride = stride;
    return 1;
}

static void set_gray_palette(Image *im)
{
    for (int i = 0; i < 256; i++) im->pal[i] = (uint32_t)i * 0x010101;
    im->gray = 1;
}

/* Row y counted from the top. */
static unsigned char *row(const Image *im, int y)
{
    return im->bits + (size_t)(im->height - 1 - y) * im->stride;
}

static uint32_t get_rgb(const Image *im, int x, int y)
{
    const unsigned char *p = row(im, y);
    if (im->bpp == 8) return im->pal[p[x]];
    p += 3 * x;
    return (uint32_t)p[2] << 16 | (uint32_t)p[1] << 8 | p[0];
}

static int luma(uint32_t rgb)
{
    return (299 * (int)(rgb >> 16 & 255) + 587 * (int)(rgb >> 8 & 255) + 114 * (int)(rgb & 255) + 500) / 1000;
}

static unsigned char clamp255(double v)
{
    return (unsigned char)(v < 0 ? 0 : v > 255 ? 255 : v + 0.5);
}

static int valid(const Image *im)
{
    return im && im->bits;
}

/* Clips the region to an image; returns 0 when nothing is left. */
static int clip(const Image *im, int *x, int *y, int *xb, int *yb)
{
    if (!valid(im)) return 0;
    if (*x < 0) *x = 0;
    if (*y < 0) *y = 0;
    if (*xb > im->width) *xb = im->width;
    if (*yb > im->height) *yb = im->height;
    return *x < *xb && *y < *yb;
}

static Image *new_like(const Image *src, int width, int height, int bpp)
{
    Image *im = calloc(1, sizeof *im);
    if (!im) return NULL;
    if (!alloc_bits(im, width, height, bpp)) { free(im); return NULL; }
    im->format = src->format;
    if (bpp == 8) {
        memcpy(im->pal, src->pal, sizeof im->pal);
        im->gray = src->gray;
        if (src->bpp != 8) set_gray_palette(im);
    }
    return im;
}

/* ---- lifetime and attributes ---- */

Image *NewImage(void)
{
    return calloc(1, sizeof(Image));
}

Image *CreateImage(int width, int height, int bpp, int format)
{
    Image *im = NewImage();
    if (im && !alloc_bits(im, width, height, bpp)) set_error(im, "Cannot create a %dx%d image of %d bpp", width, height, bpp);
    if (im) im->format = format;
    return im;
}

Image *CloneEmpty(Image *src)
{
    if (!valid(src)) return NewImage();
    return new_like(src, src->width, src->height, src->bpp);
}

Image *CloneImage(Image *src)
{
    Image *im = CloneEmpty(src);
    if (valid(im)) memcpy(im->bits, src->bits, (size_t)src->stride * src->height);
    return im;
}

void SetGrayPalette(Image *im)
{
    if (im) set_gray_palette(im);
}

void ReleaseImage(Image *im)
{
    if (!im) return;
    free(im->bits);
    free(im->error);
    free(im);
}

int IsValid(Image *im)            { return valid(im); }
int GetWidth(Image *im)           { return valid(im) ? im->width : 0; }
int GetHeight(Image *im)          { return valid(im) ? im->height : 0; }
int GetBpp(Image *im)             { return valid(im) ? im->bpp : 0; }
int IsGrayScale(Image *im)        { return valid(im) && im->bpp == 8 && im->gray; }
int GetFormat(Image *im)          { return im ? im->format : FMT_UNKNOWN; }
unsigned char *GetBits(Image *im) { return im ? im->bits : NULL; }

/* The marshaller frees the text, so it is a malloc'ed copy. */
char *GetImageError(Image *im)
{
    if (!im) return strdup("No image");
    return strdup(im->error ? im->error : "");
}

/* 0xRRGGBB, as Color.FromArgb reads it. */
int GetPixelColor(Image *im, int x, int y)
{
    if (!valid(im) || x < 0 || y < 0 || x >= im->width || y >= im->height) return 0;
    return (int)get_rgb(im, x, y);
}

/* ---- files ---- */

static void gdiplus_start(void)
{
    static int started;
    if (!started) {
        uintptr_t token;
        StartupInput in = { 1, NULL, 0, 0 };
        StartupOutput out;
        GdiplusStartup(&token, &in, &out);
        started = 1;
    }
}

static char *utf8(const WCHAR *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(4 * n + 1), *o = out;
    if (!out) return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = (char)(0xC0 | c >> 6); *o++ = (char)(0x80 | (c & 63)); }
        else if (c < 0x10000) { *o++ = (char)(0xE0 | c >> 12); *o++ = (char)(0x80 | (c >> 6 & 63)); *o++ = (char)(0x80 | (c & 63)); }
        else { *o++ = (char)(0xF0 | c >> 18); *o++ = (char)(0x80 | (c >> 12 & 63)); *o++ = (char)(0x80 | (c >> 6 & 63)); *o++ = (char)(0x80 | (c & 63)); }
    }
    *o = 0;
    return out;
}

static int format_of(const GUID *raw)
{
    if (raw->Data2 != 0x0728 || (raw->Data1 & 0xFFFFFF00) != 0xB96B3C00) return FMT_UNKNOWN;
    switch (raw->Data1 & 0xFF) {
    case 0xAA: case 0xAB: return FMT_BMP;
    case 0xAD:            return FMT_WMF;
    case 0xAE: case 0xB2: return FMT_JPEG;
    case 0xAF:            return FMT_PNG;
    case 0xB0:            return FMT_GIF;
    case 0xB1:            return FMT_TIFF;
    case 0xB5:            return FMT_ICON;
    }
    return FMT_UNKNOWN;
}

/* Copies a decoded bitmap in; indexed or gray pictures whose colours are all gray stay 8 bit.
   libgdiplus decodes a gray png as 32 bit, without the RGB colour space flag. */
static int read_bitmap(Image *im, void *bmp)
{
    unsigned w = 0, h = 0, flags = 0;
    int pf = 0;
    BitmapData data;
    GdipGetImageWidth(bmp, &w);
    GdipGetImageHeight(bmp, &h);
    GdipGetImagePixelFormat(bmp, &pf);
    GdipGetImageFlags(bmp, &flags);
    GpRect rect = { 0, 0, (int)w, (int)h };
    if (GdipBitmapLockBits(bmp, &rect, LOCK_READ, PF_24BPP_RGB, &data) != 0) return 0;

    int gray = (pf & PF_INDEXED) || pf == PF_16BPP_GRAY || !(flags & FLAG_RGB);
    for (unsigned y = 0; gray && y < h; y++) {
        const unsigned char *p = (const unsigned char *)data.Scan0 + (size_t)y * data.Stride;
        for (unsigned x = 0; x < w; x++, p += 3)
            if (p[0] != p[1] || p[1] != p[2]) { gray = 0; break; }
    }
    int ok = alloc_bits(im, (int)w, (int)h, gray ? 8 : 24);
    for (unsigned y = 0; ok && y < h; y++) {
        const unsigned char *p = (const unsigned char *)data.Scan0 + (size_t)y * data.Stride;
        unsigned char *q = row(im, (int)y);
        if (gray) for (unsigned x = 0; x < w; x++) q[x] = p[3 * x];
        else memcpy(q, p, 3 * (size_t)w);
    }
    GdipBitmapUnlockBits(bmp, &data);
    if (ok && gray) set_gray_palette(im);
    else if (ok) im->gray = 0;
    return ok;
}

int OpenImage(Image *im, const WCHAR *path)
{
    if (!im || !path) return 0;
    gdiplus_start();
    char *name = utf8(path);
    FILE *f = name ? fopen(name, "rb") : NULL;
    if (!f) {
        set_error(im, "Cannot open '%s': %s", name ? name : "", strerror(errno));
        free(name);
        return 0;
    }
    fclose(f);

    void *bmp = NULL;
    GUID raw;
    int ok = GdipLoadImageFromFile(path, &bmp) == 0 && GdipGetImageRawFormat(bmp, &raw) == 0
          && read_bitmap(im, bmp);
    if (ok) im->format = format_of(&raw);
    else set_error(im, "Cannot read '%s': not an image in a supported format", name);
    if (bmp) GdipDisposeImage(bmp);
    free(name);
    return ok;
}

static int find_encoder(const char *mime, GUID *clsid)
{
    unsigned count = 0, size = 0;
    int found = 0;
    if (GdipGetImageEncodersSize(&count, &size) != 0 || size == 0) return 0;
    ImageCodecInfo *codecs = malloc(size);
    if (codecs && GdipGetImageEncoders(count, size, codecs) == 0) {
        for (unsigned i = 0; i < count && !found; i++) {
            const WCHAR *m = codecs[i].MimeType;
            size_t k = 0;
            while (m && mime[k] && m[k] == (WCHAR)mime[k]) k++;
            if (m && !mime[k] && !m[k]) { *clsid = codecs[i].Clsid; found = 1; }
        }
    }
    free(codecs);
    return found;
}

/*
 * A GDI+ bitmap over a top-down copy of the picture, 8 bit indexed with the palette or 32 bit
 * (libgdiplus reads a 24 bit buffer as 32 bit); *buf must be freed after the bitmap.
 */
static void *to_bitmap(Image *im, int indexed, int pf, void **buf)
{
    void *bmp = NULL;
    int stride = indexed ? im->stride : 4 * im->width;
    unsigned char *top = *buf = malloc((size_t)stride * im->height);
    if (!top) return NULL;
    for (int y = 0; y < im->height; y++) {
        if (indexed) memcpy(top + (size_t)y * stride, row(im, y), stride);
        else for (int x = 0; x < im->width; x++) ((uint32_t *)top)[(size_t)y * im->width + x] = 0xFF000000u | get_rgb(im, x, y);
    }
    if (GdipCreateBitmapFromScan0(im->width, im->height, stride, indexed ? PF_8BPP_INDEXED : pf, top, &bmp) != 0) return NULL;
    if (indexed) {
        ColorPalette pal = { 0, 256, { 0 } };
        for (int i = 0; i < 256; i++) pal.Entries[i] = 0xFF000000u | im->pal[i];
        GdipSetImagePalette(bmp, &pal);
    }
    return bmp;
}

int SaveImage(Image *im, const WCHAR *path, int format)
{
    static const char *mimes[] = { NULL, "image/bmp", "image/gif", "image/jpeg", "image/png", NULL, "image/tiff" };
    if (!im || !path) return 0;
    char *name = utf8(path);
    GUID clsid;
    GpStatus st = -1;
    gdiplus_start();
    if (!valid(im))
        set_error(im, "Cannot save '%s': there is no image", name);
    else if (format < 0 || format > FMT_TIFF || !mimes[format] || !find_encoder(mimes[format], &clsid))
        set_error(im, "Cannot save '%s': this file format is not supported", name);
    else {
        /* libgdiplus writes 8 bit indexed bitmaps right as bmp, gif and png only */
        int indexed = im->bpp == 8 && format != FMT_JPEG && format != FMT_TIFF;
        void *buf = NULL, *bmp = to_bitmap(im, indexed, PF_32BPP_RGB, &buf);
        st = bmp ? GdipSaveImageToFile(bmp, path, &clsid, NULL) : 3;
        if (bmp) GdipDisposeImage(bmp);
        free(buf);
        if (st != 0) set_error(im, "Cannot save '%s' (GDI+ status %d)", name, st);
    }
    free(name);
    return st == 0;
}

/* ---- painting; under Mono the "hdc" is libgdiplus's own graphics object ---- */

static void draw(Image *im, void *hdc, int x, int y, int w, int h, const int *cliprect)
{
    void *g = NULL, *bmp, *buf = NULL;
    if (!valid(im) || !hdc || GdipCreateFromHDC(hdc, &g) != 0) return;
    if ((bmp = to_bitmap(im, 0, PF_32BPP_ARGB, &buf))) {
        if (cliprect) GdipSetClipRectI(g, cliprect[0], cliprect[1], cliprect[2], cliprect[3], 1);
        GdipSetInterpolationMode(g, INTERP_NEAREST);
        GdipSetPixelOffsetMode(g, PIXOFS_HALF);
        GdipDrawImageRectI(g, bmp, x, y, w, h);
        GdipDisposeImage(bmp);
    }
    free(buf);
    if (g != hdc) GdipDeleteGraphics(g);
}

void DrawImage(Image *im, void *hdc)
{
    if (valid(im)) draw(im, hdc, 0, 0, im->width, im->height, NULL);
}

void DrawImageOffset(Image *im, void *hdc, int x, int y)
{
    if (valid(im)) draw(im, hdc, x, y, im->width, im->height, NULL);
}

void DrawImageStretch(Image *im, void *hdc, int x, int y, int w, int h)
{
    draw(im, hdc, x, y, w, h, NULL);
}

void DrawImageStretchClip(Image *im, void *hdc, int x, int y, int w, int h, int clipx, int clipy, int clipw, int cliph)
{
    int c[4] = { clipx, clipy, clipw, cliph };
    draw(im, hdc, x, y, w, h, c);
}

/* ---- flips and rotations: new images, (x, y) of the result read from the source ---- */

enum { T_FLIPH, T_FLIPV, T_ROT90, T_ROT180, T_ROT270 };

static Image *transform(Image *src, int t)
{
    if (!valid(src)) return NewImage();
    int turn = t == T_ROT90 || t == T_ROT270;
    int w = turn ? src->height : src->width, h = turn ? src->width : src->height;
    int n = src->bpp / 8;
    Image *dst = new_like(src, w, h, src->bpp);
    for (int y = 0; dst && y < h; y++) {
        unsigned char *q = row(dst, y);
        for (int x = 0; x < w; x++, q += n) {
            int sx, sy;
            switch (t) {
            case T_FLIPH:  sx = w - 1 - x; sy = y; break;
            case T_FLIPV:  sx = x; sy = h - 1 - y; break;
            case T_ROT90:  sx = y; sy = w - 1 - x; break;   /* clockwise */
            case T_ROT180: sx = w - 1 - x; sy = h - 1 - y; break;
            default:       sx = h - 1 - y; sy = x; break;   /* 270: counter-clockwise */
            }
            memcpy(q, row(src, sy) + n * sx, n);
        }
    }
    return dst;
}

Image *FlipH(Image *im)     { return transform(im, T_FLIPH); }
Image *FlipV(Image *im)     { return transform(im, T_FLIPV); }
Image *Rotate90(Image *im)  { return transform(im, T_ROT90); }
Image *Rotate180(Image *im) { return transform(im, T_ROT180); }
Image *Rotate270(Image *im) { return transform(im, T_ROT270); }

void FlipVInPlace(Image *im)
{
    if (!valid(im)) return;
    unsigned char *tmp = malloc(im->stride);
    for (int y = 0; tmp && y < im->height / 2; y++) {
        memcpy(tmp, row(im, y), im->stride);
        memcpy(row(im, y), row(im, im->height - 1 - y), im->stride);
        memcpy(row(im, im->height - 1 - y), tmp, im->stride);
    }
    free(tmp);
}

/* ---- conversions, channels ---- */

Image *Make24b(Image *src)
{
    if (!valid(src)) return NewImage();
    Image *dst = new_like(src, src->width, src->height, 24);
    for (int y = 0; dst && y < src->height; y++)
        for (int x = 0; x < src->width; x++) {
            uint32_t c = get_rgb(src, x, y);
            unsigned char *p = row(dst, y) + 3 * x;
            p[0] = c & 255; p[1] = c >> 8 & 255; p[2] = c >> 16 & 255;
        }
    return dst;
}

Image *MakeGray(Image *src)
{
    if (!valid(src)) return NewImage();
    Image *dst = new_like(src, src->width, src->height, 8);
    if (!dst) return NULL;
    set_gray_palette(dst);
    for (int y = 0; y < src->height; y++)
        for (int x = 0; x < src->width; x++)
            row(dst, y)[x] = (unsigned char)luma(get_rgb(src, x, y));
    return dst;
}

/* Channel c of a 24 bit image: 0 blue, 1 green, 2 red. */
static void split(Image *dst, Image *src, int c, int x, int y, int xb, int yb)
{
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(src, &x, &y, &xb, &yb) || src->bpp != 24 || dst->bpp != 8) return;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++) row(dst, j)[i] = row(src, j)[3 * i + c];
}

void SplitB(Image *b, Image *src, int x, int y, int xb, int yb) { split(b, src, 0, x, y, xb, yb); }
void SplitG(Image *g, Image *src, int x, int y, int xb, int yb) { split(g, src, 1, x, y, xb, yb); }
void SplitR(Image *r, Image *src, int x, int y, int xb, int yb) { split(r, src, 2, x, y, xb, yb); }

void SplitRGB(Image *r, Image *g, Image *b, Image *src, int x, int y, int xb, int yb)
{
    split(r, src, 2, x, y, xb, yb);
    split(g, src, 1, x, y, xb, yb);
    split(b, src, 0, x, y, xb, yb);
}

void MergeRGB(Image *dst, Image *r, Image *g, Image *b, int x, int y, int xb, int yb)
{
    Image *ch[3] = { b, g, r };
    if (!clip(dst, &x, &y, &xb, &yb) || dst->bpp != 24) return;
    for (int c = 0; c < 3; c++)
        if (!clip(ch[c], &x, &y, &xb, &yb) || ch[c]->bpp != 8) return;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++)
            for (int c = 0; c < 3; c++) row(dst, j)[3 * i + c] = row(ch[c], j)[i];
}

/* ---- statistics ---- */

double CalcAver8bG(Image *src, int x, int y, int xb, int yb)
{
    double sum = 0;
    if (!clip(src, &x, &y, &xb, &yb) || src->bpp != 8) return 0;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++) sum += row(src, j)[i];
    return sum / ((double)(xb - x) * (yb - y));
}

/* The mean over all three channels. */
double CalcAver24b(Image *src, int x, int y, int xb, int yb)
{
    double sum = 0;
    if (!clip(src, &x, &y, &xb, &yb) || src->bpp != 24) return 0;
    for (int j = y; j < yb; j++)
        for (int i = 3 * x; i < 3 * xb; i++) sum += row(src, j)[i];
    return sum / (3.0 * (xb - x) * (yb - y));
}

void CalcHist8bG(Image *im, int *k)
{
    memset(k, 0, 256 * sizeof *k);
    if (!valid(im) || im->bpp != 8) return;
    for (int y = 0; y < im->height; y++)
        for (int x = 0; x < im->width; x++) k[row(im, y)[x]]++;
}

/* k counts the gray level (luma), r, g, b the channels. */
void CalcHist(Image *im, int *k, int *r, int *g, int *b)
{
    memset(k, 0, 256 * sizeof *k);
    memset(r, 0, 256 * sizeof *r);
    memset(g, 0, 256 * sizeof *g);
    memset(b, 0, 256 * sizeof *b);
    if (!valid(im)) return;
    for (int y = 0; y < im->height; y++)
        for (int x = 0; x < im->width; x++) {
            uint32_t c = get_rgb(im, x, y);
            k[luma(c)]++;
            r[c >> 16 & 255]++;
            g[c >> 8 & 255]++;
            b[c & 255]++;
        }
}

/*
 * Gray map: each pixel is the mean of src (or of |src2 - src1|) over a square or round
 * neighbourhood of the radius, taken as a percentage of 255 and stretched so that normMin % gives
 * 0 and normMax % gives 255.
 */
static void gray_map(Image *dst, Image *src2, Image *src1, int radius, int normMin, int normMax,
                     int square, int x, int y, int xb, int yb)
{
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(src2, &x, &y, &xb, &yb) || dst->bpp != 8 || src2->bpp != 8) return;
    if (src1 && (!clip(src1, &x, &y, &xb, &yb) || src1->bpp != 8)) return;
    if (radius < 0) radius = 0;
    if (normMax <= normMin) normMax = normMin + 1;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++) {
            double sum = 0;
            int n = 0;
            for (int dy = -radius; dy <= radius; dy++)
                for (int dx = -radius; dx <= radius; dx++) {
                    int u = i + dx, v = j + dy;
                    if (u < 0 || v < 0 || u >= src2->width || v >= src2->height) continue;
                    if (src1 && (u >= src1->width || v >= src1->height)) continue;
                    if (!square && dx * dx + dy * dy > radius * radius) continue;
                    int a = row(src2, v)[u];
                    sum += src1 ? abs(a - row(src1, v)[u]) : a;
                    n++;
                }
            double pct = n ? 100.0 * sum / n / 255.0 : 0;
            double out = (pct - normMin) * 255.0 / (normMax - normMin);
            row(dst, j)[i] = clamp255(out);
        }
}

void CalcGrayMap8bG(Image *dst, Image *src, int nRadius, int nNormMin, int nNormMax, int bSquare, int x, int y, int xb, int yb)
{
    gray_map(dst, src, NULL, nRadius, nNormMin, nNormMax, bSquare, x, y, xb, yb);
}

void CalcGrayMapDiff8bG(Image *dst, Image *src2, Image *src1, int nRadius, int nNormMin, int nNormMax, int bSquare, int x, int y, int xb, int yb)
{
    gray_map(dst, src2, src1, nRadius, nNormMin, nNormMax, bSquare, x, y, xb, yb);
}

/* ---- point operations over a region ---- */

void Copy(Image *dst, Image *src, int x, int y, int xb, int yb)
{
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(src, &x, &y, &xb, &yb) || dst->bpp != src->bpp) return;
    int n = src->bpp / 8;
    for (int j = y; j < yb; j++) memmove(row(dst, j) + n * x, row(src, j) + n * x, (size_t)n * (xb - x));
}

static void invert(Image *dst, Image *src, int bpp, int x, int y, int xb, int yb)
{
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(src, &x, &y, &xb, &yb) || dst->bpp != bpp || src->bpp != bpp) return;
    int n = bpp / 8;
    for (int j = y; j < yb; j++)
        for (int i = n * x; i < n * xb; i++) row(dst, j)[i] = 255 - row(src, j)[i];
}

void Invert24b(Image *dst, Image *src, int x, int y, int xb, int yb) { invert(dst, src, 24, x, y, xb, yb); }
void Invert8bG(Image *dst, Image *src, int x, int y, int xb, int yb) { invert(dst, src, 8, x, y, xb, yb); }

/* The result is 8 bit: 255 where the gray level is at least the threshold, else 0. */
static void threshold(Image *dst, Image *src, int bpp, int x, int y, int xb, int yb, int t)
{
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(src, &x, &y, &xb, &yb) || dst->bpp != 8 || src->bpp != bpp) return;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++) {
            int v = bpp == 8 ? row(src, j)[i] : luma(get_rgb(src, i, j));
            row(dst, j)[i] = v >= t ? 255 : 0;
        }
}

void Threshold24b(Image *dst, Image *src, int x, int y, int xb, int yb, int t) { threshold(dst, src, 24, x, y, xb, yb, t); }
void Threshold8bG(Image *dst, Image *src, int x, int y, int xb, int yb, int t) { threshold(dst, src, 8, x, y, xb, yb, t); }

/*
 * One channel value of a op b; operands are pixel values 0..255, so mul and div are scaled by 255.
 * A constant in mul or div is a factor: arith_region hands it in multiplied by 255.
 */
static unsigned char arith(int op, double a, double b)
{
    double v;
    switch (op) {
    case OP_DIFF:     v = fabs(a - b); break;
    case OP_MAP:      v = 128 + (a - b) / 2; break;
    case OP_MIN: case OP_DARKEST:  v = a < b ? a : b; break;
    case OP_MAX: case OP_LIGHTEST: v = a > b ? a : b; break;
    case OP_ADD:      v = a + b; break;
    case OP_SUB:      v = a - b; break;
    case OP_MUL:      v = a * b / 255; break;
    case OP_DIV:      v = b > 0 ? a * 255 / b : a > 0 ? 255 : 0; break;
    case OP_AVG:      v = (a + b) / 2; break;
    case OP_AND:      v = (int)(a + 0.5) & (int)(b + 0.5); break;
    case OP_OR:       v = (int)(a + 0.5) | (int)(b + 0.5); break;
    case OP_XOR:      v = (int)(a + 0.5) ^ (int)(b + 0.5); break;
    default:          v = a;
    }
    return clamp255(v);
}

/*
 * dst = a op b over the region, where a missing image operand is the constant (b, g, r); n is 1
 * for 8 bit gray and 3 for 24 bit. Darkest and lightest pick the whole pixel of lower or higher
 * gray level.
 */
static void arith_region(Image *dst, Image *a, Image *b, const float *k, int n, int op, int x, int y, int xb, int yb)
{
    Image *img = a ? a : b;
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(img, &x, &y, &xb, &yb)) return;
    if (a && b && !clip(b, &x, &y, &xb, &yb)) return;
    if (dst->bpp != 8 * n || img->bpp != 8 * n || (a && b && b->bpp != 8 * n)) return;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++) {
            double va[3], vb[3];
            for (int c = 0; c < n; c++) {
                double kc = k ? ((op == OP_MUL || op == OP_DIV) ? 255 * k[c] : k[c]) : 0;
                va[c] = a ? row(a, j)[n * i + c] : kc;
                vb[c] = b ? row(b, j)[n * i + c] : kc;
            }
            if (n == 3 && (op == OP_DARKEST || op == OP_LIGHTEST)) {
                double la = 0.114 * va[0] + 0.587 * va[1] + 0.299 * va[2];
                double lb = 0.114 * vb[0] + 0.587 * vb[1] + 0.299 * vb[2];
                int takeb = op == OP_DARKEST ? lb < la : lb > la;
                for (int c = 0; c < 3; c++) row(dst, j)[3 * i + c] = clamp255(takeb ? vb[c] : va[c]);
            } else {
                for (int c = 0; c < n; c++) row(dst, j)[n * i + c] = arith(op, va[c], vb[c]);
            }
        }
}

void Arithmetic24b(Image *dst, Image *src1, Image *src2, int x, int y, int xb, int yb, int opnum)
{
    if (src1 && src2) arith_region(dst, src1, src2, NULL, 3, opnum, x, y, xb, yb);
}

void Arithmetic8bG(Image *dst, Image *src1, Image *src2, int x, int y, int xb, int yb, int opnum)
{
    if (src1 && src2) arith_region(dst, src1, src2, NULL, 1, opnum, x, y, xb, yb);
}

void Arithmetic24bPost(Image *dst, Image *src1, int x, int y, int xb, int yb, float r, float g, float b, int opnum)
{
    float k[3] = { b, g, r };
    if (src1) arith_region(dst, src1, NULL, k, 3, opnum, x, y, xb, yb);
}

void Arithmetic8bGPost(Image *dst, Image *src1, int x, int y, int xb, int yb, float k, int opnum)
{
    if (src1) arith_region(dst, src1, NULL, &k, 1, opnum, x, y, xb, yb);
}

void Arithmetic24bPre(Image *dst, Image *src2, int x, int y, int xb, int yb, float r, float g, float b, int opnum)
{
    float k[3] = { b, g, r };
    if (src2) arith_region(dst, NULL, src2, k, 3, opnum, x, y, xb, yb);
}

void Arithmetic8bGPre(Image *dst, Image *src2, int x, int y, int xb, int yb, float k, int opnum)
{
    if (src2) arith_region(dst, NULL, src2, &k, 1, opnum, x, y, xb, yb);
}

/* ---- gray morphology: min (erosion) or max (dilation) over an element; outside, the edge pixels repeat ---- */

/*
 * Over the region of dst: dst(x, y) = min or max of src(x + dx[i], y + dy[i]). An empty element
 * gives 255 for erosion and 0 for dilation.
 */
static void rank(Image *dst, Image *src, int x, int y, int xb, int yb, const int *dx, const int *dy, int n, int dilate)
{
    if (!clip(dst, &x, &y, &xb, &yb) || !clip(src, &x, &y, &xb, &yb) || dst->bpp != 8 || src->bpp != 8) return;
    Image *in = src;
    if (dst == src && !(in = CloneImage(src))) return;
    for (int j = y; j < yb; j++)
        for (int i = x; i < xb; i++) {
            int m = dilate ? 0 : 255;
            for (int e = 0; e < n; e++) {
                int u = i + dx[e], v = j + dy[e];
                u = u < 0 ? 0 : u >= in->width ? in->width - 1 : u;
                v = v < 0 ? 0 : v >= in->height ? in->height - 1 : v;
                int p = row(in, v)[u];
                if (dilate ? p > m : p < m) m = p;
            }
            row(dst, j)[i] = (unsigned char)m;
        }
    if (in != src) ReleaseImage(in);
}

/* A line of 2 * size + 1 pixels through the centre, stepping (sx, sy) with y downwards. */
static void line(Image *dst, Image *src, int x, int y, int xb, int yb, int size, int sx, int sy, int dilate)
{
    if (size < 0) size = 0;
    int n = 2 * size + 1;
    int *d = malloc(2 * n * sizeof *d);
    if (!d) return;
    for (int e = 0; e < n; e++) {
        d[e] = (e - size) * sx;
        d[n + e] = (e - size) * sy;
    }
    rank(dst, src, x, y, xb, yb, d, d + n, n, dilate);
    free(d);
}

void Erosion8bHorizontal(Image *d, Image *s, int x, int y, int xb, int yb, int n)  { line(d, s, x, y, xb, yb, n, 1, 0, 0); }
void Erosion8bVertical(Image *d, Image *s, int x, int y, int xb, int yb, int n)    { line(d, s, x, y, xb, yb, n, 0, 1, 0); }
void Erosion8bUp(Image *d, Image *s, int x, int y, int xb, int yb, int n)          { line(d, s, x, y, xb, yb, n, 1, -1, 0); }
void Erosion8bDown(Image *d, Image *s, int x, int y, int xb, int yb, int n)        { line(d, s, x, y, xb, yb, n, 1, 1, 0); }
void Dilation8bHorizontal(Image *d, Image *s, int x, int y, int xb, int yb, int n) { line(d, s, x, y, xb, yb, n, 1, 0, 1); }
void Dilation8bVertical(Image *d, Image *s, int x, int y, int xb, int yb, int n)   { line(d, s, x, y, xb, yb, n, 0, 1, 1); }
void Dilation8bUp(Image *d, Image *s, int x, int y, int xb, int yb, int n)         { line(d, s, x, y, xb, yb, n, 1, -1, 1); }
void Dilation8bDown(Image *d, Image *s, int x, int y, int xb, int yb, int n)       { line(d, s, x, y, xb, yb, n, 1, 1, 1); }

/*
 * The element is ssx * ssy ints, row by row from the top, 1 marking a member; (scx, scy) is its
 * centre. Erosion reads src at x + offset, dilation at x - offset (the reflected element).
 */
static void strel(Image *dst, Image *src, int x, int y, int xb, int yb, int ssx, int ssy, int scx, int scy, const int *data, int dilate)
{
    int n = 0, *d = malloc(2 * (ssx * ssy + 1) * sizeof *d);
    if (!d || !data) { free(d); return; }
    int *dy = d + ssx * ssy + 1;
    for (int j = 0; j < ssy; j++)
        for (int i = 0; i < ssx; i++)
            if (data[j * ssx + i] == 1) {
                d[n] = dilate ? scx - i : i - scx;
                dy[n++] = dilate ? scy - j : j - scy;
            }
    rank(dst, src, x, y, xb, yb, d, dy, n, dilate);
    free(d);
}

void Erosion8b(Image *dst, Image *src, int x, int y, int xb, int yb, int ssx, int ssy, int scx, int scy, const int *streldat)
{
    strel(dst, src, x, y, xb, yb, ssx, ssy, scx, scy, streldat, 0);
}

void Dilation8b(Image *dst, Image *src, int x, int y, int xb, int yb, int ssx, int ssy, int scx, int scy, const int *streldat)
{
    strel(dst, src, x, y, xb, yb, ssx, ssy, scx, scy, streldat, 1);
}
