/*
 * Stand-in for GDI+ metafile recording on Linux, which libgdiplus lacks.
 *
 * Mono's System.Drawing calls the two libgdiplus functions GdipRecordMetafileFromDelegate_linux and
 * GdipRecordMetafileFromDelegateI_linux for new Metafile(Stream, IntPtr hdc, ...); the config the build
 * writes (obj/mono.config, named by MONO_CONFIG) maps them to this library.
 * The "metafile" is a 32bpp ARGB libgdiplus bitmap: the page is kept as a bitmap, not as records,
 * and for a recording with a frame everything done with it afterwards (drawing, size, Save in any format)
 * is libgdiplus' bitmap code. Its size is the frame in pixels at 96 dpi. A recording without a frame draws on a canvas of CANVAS_SIZE
 * pixels from the origin and, as in GDI+, takes the bounds of what is drawn: the functions named
 * JalnoTra_<libgdiplus function>, mapped by the config in their place, give a canvas' width and height,
 * draw it and save it by those bounds, and hand every other image on to libgdiplus' own function.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>
#include <pthread.h>

typedef void GpImage;
typedef void GpBitmap;
typedef void GpGraphics;
typedef struct { float X, Y, Width, Height; } GpRectF;
typedef struct { int X, Y, Width, Height; } GpRect;
/* libgdiplus writes more than the six public fields of BitmapData: room for the rest */
typedef struct { unsigned int Width, Height; int Stride, PixelFormat; uint8_t *Scan0; uintptr_t Reserved; char rest[256]; } BitmapData;
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, GpBitmap **bitmap);
extern int GdipBitmapLockBits(GpBitmap *bitmap, const GpRect *rect, unsigned int flags, int format, BitmapData *data);
extern int GdipBitmapUnlockBits(GpBitmap *bitmap, BitmapData *data);
extern int GdipCloneBitmapAreaI(int x, int y, int width, int height, int format, GpBitmap *original, GpBitmap **bitmap);
extern int GdipGetImageWidth(GpImage *image, unsigned int *width);
extern int GdipGetImageHeight(GpImage *image, unsigned int *height);
extern int GdipDrawImageRect(GpGraphics *graphics, GpImage *image, float x, float y, float width, float height);
extern int GdipDrawImageRectI(GpGraphics *graphics, GpImage *image, int x, int y, int width, int height);
extern int GdipDrawImageRectRect(GpGraphics *graphics, GpImage *image, float dstx, float dsty, float dstwidth, float dstheight,
	float srcx, float srcy, float srcwidth, float srcheight, int srcUnit, void *imageAttributes, void *callback, void *callbackData);
extern int GdipSaveImageToDelegate_linux(GpImage *image, void *getBytes, void *putBytes, void *seek, void *close, void *size,
	const void *encoder, const void *parameters);
extern int GdipDisposeImage(GpImage *image);

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define IMAGE_LOCK_MODE_READ 1
#define UNIT_PIXEL 2
#define CANVAS_SIZE 2048	/* holds A3 at 96 dpi */

static pthread_mutex_t canvasLock = PTHREAD_MUTEX_INITIALIZER;	/* Mono's finalizer thread disposes images too */
static GpImage **canvases;
static int canvasCount, canvasCapacity;

static int isCanvas(GpImage *image)
{
	int i, found = 0;
	pthread_mutex_lock(&canvasLock);
	for (i = 0; i < canvasCount && !found; i++)
		found = canvases[i] == image;
	pthread_mutex_unlock(&canvasLock);
	return found;
}

/* the smallest rectangle holding the canvas' pixels that are not fully transparent; empty when nothing is drawn */
static GpRect bounds(GpBitmap *canvas)
{
	GpRect all = { 0, 0, CANVAS_SIZE, CANVAS_SIZE }, found = { 0, 0, 0, 0 };
	BitmapData data;
	int x, y, left = CANVAS_SIZE, top = CANVAS_SIZE, right = -1, bottom = -1;
	if (GdipBitmapLockBits(canvas, &all, IMAGE_LOCK_MODE_READ, PIXEL_FORMAT_32BPP_ARGB, &data) != 0)
		return found;
	for (y = 0; y < CANVAS_SIZE; y++) {
		const uint32_t *row = (const uint32_t *)(data.Scan0 + (ptrdiff_t)y * data.Stride);
		for (x = 0; x < CANVAS_SIZE; x++) {
			if (row[x] >> 24) {
				if (x < left) left = x;
				if (x > right) right = x;
				if (y < top) top = y;
				bottom = y;
			}
		}
	}
	GdipBitmapUnlockBits(canvas, &data);
	if (right >= 0) {
		found.X = left;
		found.Y = top;
		found.Width = right - left + 1;
		found.Height = bottom - top + 1;
	}
	return found;
}

static int record(float width, float height, int frameUnit, GpBitmap **metafile)
{
	int status;
	switch (frameUnit) {
	case 3: width = width * 96 / 72; height = height * 96 / 72; break;		/* point */
	case 4: width *= 96; height *= 96; break;					/* inch */
	case 5: width = width * 96 / 300; height = height * 96 / 300; break;		/* document */
	case 6: width = width * 96 / 25.4f; height = height * 96 / 25.4f; break;	/* millimetre */
	case 7: width = width * 96 / 2540; height = height * 96 / 2540; break;		/* GdiCompatible, 0.01 mm */
	}								/* pixel as is */
	if (width >= 1 && height >= 1)
		return GdipCreateBitmapFromScan0((int)(width + 0.5f), (int)(height + 0.5f), 0, PIXEL_FORMAT_32BPP_ARGB, NULL, metafile);
	status = GdipCreateBitmapFromScan0(CANVAS_SIZE, CANVAS_SIZE, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, metafile);
	if (status != 0)
		return status;
	pthread_mutex_lock(&canvasLock);
	if (canvasCount == canvasCapacity) {
		canvasCapacity = canvasCapacity ? canvasCapacity * 2 : 16;
		canvases = realloc(canvases, canvasCapacity * sizeof *canvases);
	}
	canvases[canvasCount++] = *metafile;
	pthread_mutex_unlock(&canvasLock);
	return 0;
}

int GdipRecordMetafileFromDelegate_linux(void *getHeader, void *getBytes, void *putBytes, void *seek, void *close, void *size,
	void *hdc, int type, const GpRectF *frameRect, int frameUnit, const uint16_t *description, GpBitmap **metafile)
{
	return record(frameRect ? frameRect->Width : 0, frameRect ? frameRect->Height : 0, frameUnit, metafile);
}

int GdipRecordMetafileFromDelegateI_linux(void *getHeader, void *getBytes, void *putBytes, void *seek, void *close, void *size,
	void *hdc, int type, const GpRect *frameRect, int frameUnit, const uint16_t *description, GpBitmap **metafile)
{
	return record(frameRect ? frameRect->Width : 0, frameRect ? frameRect->Height : 0, frameUnit, metafile);
}

int JalnoTra_GdipGetImageWidth(GpImage *image, unsigned int *width)
{
	if (!isCanvas(image))
		return GdipGetImageWidth(image, width);
	*width = bounds(image).Width;
	return 0;
}

int JalnoTra_GdipGetImageHeight(GpImage *image, unsigned int *height)
{
	if (!isCanvas(image))
		return GdipGetImageHeight(image, height);
	*height = bounds(image).Height;
	return 0;
}

/* draws the bounds' part of the canvas into the rectangle; nothing when nothing is drawn */
static int drawCanvas(GpGraphics *graphics, GpImage *canvas, float x, float y, float width, float height)
{
	GpRect drawn = bounds(canvas);
	if (drawn.Width == 0)
		return 0;
	return GdipDrawImageRectRect(graphics, canvas, x, y, width, height, drawn.X, drawn.Y, drawn.Width, drawn.Height, UNIT_PIXEL, NULL, NULL, NULL);
}

int JalnoTra_GdipDrawImageRect(GpGraphics *graphics, GpImage *image, float x, float y, float width, float height)
{
	if (!isCanvas(image))
		return GdipDrawImageRect(graphics, image, x, y, width, height);
	return drawCanvas(graphics, image, x, y, width, height);
}

int JalnoTra_GdipDrawImageRectI(GpGraphics *graphics, GpImage *image, int x, int y, int width, int height)
{
	if (!isCanvas(image))
		return GdipDrawImageRectI(graphics, image, x, y, width, height);
	return drawCanvas(graphics, image, x, y, width, height);
}

int JalnoTra_GdipSaveImageToDelegate_linux(GpImage *image, void *getBytes, void *putBytes, void *seek, void *close, void *size,
	const void *encoder, const void *parameters)
{
	GpRect drawn;
	GpBitmap *copy;
	int status;
	if (!isCanvas(image))
		return GdipSaveImageToDelegate_linux(image, getBytes, putBytes, seek, close, size, encoder, parameters);
	drawn = bounds(image);
	status = GdipCloneBitmapAreaI(drawn.X, drawn.Y, drawn.Width, drawn.Height, PIXEL_FORMAT_32BPP_ARGB, image, &copy);
	if (status != 0)
		return status;
	status = GdipSaveImageToDelegate_linux(copy, getBytes, putBytes, seek, close, size, encoder, parameters);
	GdipDisposeImage(copy);
	return status;
}

int JalnoTra_GdipDisposeImage(GpImage *image)
{
	int i;
	pthread_mutex_lock(&canvasLock);
	for (i = 0; i < canvasCount; i++) {
		if (canvases[i] == image) {
			canvases[i] = canvases[--canvasCount];
			break;
		}
	}
	pthread_mutex_unlock(&canvasLock);
	return GdipDisposeImage(image);
}
