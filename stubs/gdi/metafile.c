/*
 * Stand-in for GDI+ metafile recording on Linux, which libgdiplus lacks.
 *
 * Mono's System.Drawing calls these two libgdiplus functions for new Metafile(Stream, IntPtr hdc, ...);
 * the config the build writes (obj/mono.config, named by MONO_CONFIG) maps them to this library.
 * The "metafile" is a 32bpp ARGB libgdiplus bitmap: the page is kept as a bitmap, not as records,
 * and everything done with it afterwards (drawing, size, Save in any format) is libgdiplus' bitmap code.
 * Its size is the frame in pixels at 96 dpi, or without a frame the visible bounds of the reference device.
 */
#include <stddef.h>
#include <stdint.h>

typedef void GpBitmap;
typedef void GpGraphics;
typedef struct { float X, Y, Width, Height; } GpRectF;
typedef struct { int X, Y, Width, Height; } GpRect;
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, GpBitmap **bitmap);
extern int GdipGetVisibleClipBounds(GpGraphics *graphics, GpRectF *rect);
extern int GdipGetDC(GpGraphics *graphics, void **hdc);
extern int GdipReleaseDC(GpGraphics *graphics, void *hdc);

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define OBJECT_BUSY 4

static int record(void *hdc, float width, float height, int frameUnit, GpBitmap **metafile)
{
	GpRectF device;
	int status;
	switch (frameUnit) {
	case 3: width = width * 96 / 72; height = height * 96 / 72; break;		/* point */
	case 4: width *= 96; height *= 96; break;					/* inch */
	case 5: width = width * 96 / 300; height = height * 96 / 300; break;		/* document */
	case 6: width = width * 96 / 25.4f; height = height * 96 / 25.4f; break;	/* millimetre */
	case 7: width = width * 96 / 2540; height = height * 96 / 2540; break;		/* GdiCompatible, 0.01 mm */
	}								/* pixel as is */
	if (width < 1 || height < 1) {
		status = GdipGetVisibleClipBounds(hdc, &device);
		/* a graphics whose DC was taken with Graphics.GetHdc is busy until ReleaseHdc: read it in between */
		if (status == OBJECT_BUSY && GdipReleaseDC(hdc, hdc) == 0) {
			status = GdipGetVisibleClipBounds(hdc, &device);
			GdipGetDC(hdc, &hdc);
		}
		if (status != 0)
			return status;
		width = device.Width;
		height = device.Height;
	}
	return GdipCreateBitmapFromScan0((int)(width + 0.5f), (int)(height + 0.5f), 0, PIXEL_FORMAT_32BPP_ARGB, NULL, metafile);
}

int GdipRecordMetafileFromDelegate_linux(void *getHeader, void *getBytes, void *putBytes, void *seek, void *close, void *size,
	void *hdc, int type, const GpRectF *frameRect, int frameUnit, const uint16_t *description, GpBitmap **metafile)
{
	return record(hdc, frameRect ? frameRect->Width : 0, frameRect ? frameRect->Height : 0, frameUnit, metafile);
}

int GdipRecordMetafileFromDelegateI_linux(void *getHeader, void *getBytes, void *putBytes, void *seek, void *close, void *size,
	void *hdc, int type, const GpRect *frameRect, int frameUnit, const uint16_t *description, GpBitmap **metafile)
{
	return record(hdc, frameRect ? frameRect->Width : 0, frameRect ? frameRect->Height : 0, frameUnit, metafile);
}
