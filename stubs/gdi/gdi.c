/*
 * Stand-in for the Windows user32/gdi32 calls of JalnoTra.DigitalDocumentCreation on Linux.
 *
 * Mono maps user32.dll and gdi32.dll to this library for the assembly (JalnoTra.DigitalDocumentCreation.dll.config).
 * Only the functions the C# declares are here: GetDC, ReleaseDC, SelectObject, DeleteObject, GetMapMode, SetMapMode,
 * GetTextMetricsW and GetFontData. On Mono an HDC is a libgdiplus graphics pointer and Font.ToHfont()
 * gives a libgdiplus font pointer; the selected font is found with fontconfig and measured with FreeType.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <fontconfig/fontconfig.h>
#include <ft2build.h>
#include FT_FREETYPE_H
#include FT_TRUETYPE_TABLES_H

/* libgdiplus */
typedef void GpBitmap;
typedef void GpGraphics;
typedef void GpFont;
typedef void GpFontFamily;
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, GpBitmap **bitmap);
extern int GdipGetImageGraphicsContext(GpBitmap *image, GpGraphics **graphics);
extern int GdipDeleteGraphics(GpGraphics *graphics);
extern int GdipDisposeImage(GpBitmap *image);
extern int GdipGetFamily(GpFont *font, GpFontFamily **family);
extern int GdipGetFamilyName(GpFontFamily *family, uint16_t name[32], int language);
extern int GdipDeleteFontFamily(GpFontFamily *family);
extern int GdipGetFontStyle(GpFont *font, int *style);
extern int GdipGetFontSize(GpFont *font, float *size);
extern int GdipGetFontUnit(GpFont *font, int *unit);
typedef struct { uint32_t version; void *debugEventCallback; int suppressBackgroundThread; int suppressExternalCodecs; } GdiplusStartupInput;
extern int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);

#define MM_TEXT 1
#define GDI_ERROR 0xFFFFFFFFu
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define GDIPLUS_NOT_INITIALIZED 18

typedef struct {
	int32_t tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth,
		tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
	uint16_t tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
	uint8_t tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
} TEXTMETRICW;

/* A device context: the graphics handed out, its bitmap, the selected font and the map mode */
typedef struct dc {
	GpGraphics *graphics;
	GpBitmap *bitmap;
	GpFont *font;
	int mapMode;
	struct dc *next;
} dc;

static dc *dcs;

static dc *find_dc(void *hdc)
{
	dc *d;
	for (d = dcs; d; d = d->next)
		if (d->graphics == hdc)
			return d;
	return NULL;
}

void *GetDC(void *hwnd)
{
	dc *d = calloc(1, sizeof(dc));
	GdiplusStartupInput input = {1, NULL, 0, 0};
	uintptr_t token;
	int status;
	if (!d)
		return NULL;
	status = GdipCreateBitmapFromScan0(16, 16, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &d->bitmap);
	if (status == GDIPLUS_NOT_INITIALIZED && GdiplusStartup(&token, &input, NULL) == 0)
		status = GdipCreateBitmapFromScan0(16, 16, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &d->bitmap);
	if (status != 0 ||
		GdipGetImageGraphicsContext(d->bitmap, &d->graphics) != 0) {
		if (d->bitmap)
			GdipDisposeImage(d->bitmap);
		free(d);
		return NULL;
	}
	d->mapMode = MM_TEXT;
	d->next = dcs;
	dcs = d;
	return d->graphics;
}

int ReleaseDC(void *hwnd, void *hdc)
{
	dc **p;
	for (p = &dcs; *p; p = &(*p)->next) {
		if ((*p)->graphics == hdc) {
			dc *d = *p;
			*p = d->next;
			GdipDeleteGraphics(d->graphics);
			GdipDisposeImage(d->bitmap);
			free(d);
			return 1;
		}
	}
	return 0;
}

void *SelectObject(void *hdc, void *object)
{
	dc *d = find_dc(hdc);
	void *previous;
	if (!d)
		return NULL;
	previous = d->font;
	d->font = object;
	return previous;
}

/* The font handle of Font.ToHfont() on Mono is the Font's own libgdiplus font, which the Font frees */
int DeleteObject(void *object)
{
	return 1;
}

int GetMapMode(void *hdc)
{
	dc *d = find_dc(hdc);
	return d ? d->mapMode : 0;
}

int SetMapMode(void *hdc, int mode)
{
	dc *d = find_dc(hdc);
	int previous;
	if (!d)
		return 0;
	previous = d->mapMode;
	d->mapMode = mode;
	return previous;
}

/* Opens the file of the DC's font with FreeType; the em size in pixels (96 per inch) and the style go out */
static FT_Face open_font(void *hdc, FT_Library *library, double *pixels, int *style)
{
	dc *d = find_dc(hdc);
	GpFontFamily *family = NULL;
	uint16_t name16[32];
	char name[128];
	float size;
	int unit, i, n = 0, index = 0;
	FcPattern *pattern, *match;
	FcResult result;
	FcChar8 *file = NULL;
	FT_Face face = NULL;

	if (!d || !d->font || GdipGetFamily(d->font, &family) != 0)
		return NULL;
	memset(name16, 0, sizeof(name16));
	GdipGetFamilyName(family, name16, 0);
	GdipDeleteFontFamily(family);
	for (i = 0; i < 32 && name16[i] && n < (int)sizeof(name) - 4; i++) {
		uint16_t c = name16[i];
		if (c < 0x80) {
			name[n++] = (char)c;
		} else if (c < 0x800) {
			name[n++] = (char)(0xC0 | (c >> 6));
			name[n++] = (char)(0x80 | (c & 0x3F));
		} else {
			name[n++] = (char)(0xE0 | (c >> 12));
			name[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
			name[n++] = (char)(0x80 | (c & 0x3F));
		}
	}
	name[n] = 0;
	GdipGetFontStyle(d->font, style);
	GdipGetFontSize(d->font, &size);
	GdipGetFontUnit(d->font, &unit);
	switch (unit) {
	case 3: *pixels = size * 96.0 / 72.0; break;	/* point */
	case 4: *pixels = size * 96.0; break;		/* inch */
	case 5: *pixels = size * 96.0 / 300.0; break;	/* document */
	case 6: *pixels = size * 96.0 / 25.4; break;	/* millimetre */
	default: *pixels = size; break;			/* world, display, pixel */
	}

	pattern = FcPatternCreate();
	FcPatternAddString(pattern, FC_FAMILY, (FcChar8 *)name);
	FcPatternAddInteger(pattern, FC_WEIGHT, (*style & 1) ? FC_WEIGHT_BOLD : FC_WEIGHT_REGULAR);
	FcPatternAddInteger(pattern, FC_SLANT, (*style & 2) ? FC_SLANT_ITALIC : FC_SLANT_ROMAN);
	FcConfigSubstitute(NULL, pattern, FcMatchPattern);
	FcDefaultSubstitute(pattern);
	match = FcFontMatch(NULL, pattern, &result);
	FcPatternDestroy(pattern);
	if (match && FcPatternGetString(match, FC_FILE, 0, &file) == FcResultMatch) {
		FcPatternGetInteger(match, FC_INDEX, 0, &index);
		if (FT_Init_FreeType(library) == 0 && FT_New_Face(*library, (const char *)file, index, &face) != 0) {
			FT_Done_FreeType(*library);
			face = NULL;
		}
	}
	if (match)
		FcPatternDestroy(match);
	return face;
}

static void close_font(FT_Library library, FT_Face face)
{
	FT_Done_Face(face);
	FT_Done_FreeType(library);
}

/* The family bits of tmPitchAndFamily from the font's own tables */
static int font_family(FT_Face face, TT_OS2 *os2)
{
	if (FT_IS_FIXED_WIDTH(face))
		return 0x30;						/* FF_MODERN */
	if (os2) {
		switch (os2->panose[0]) {
		case 2: return (os2->panose[1] >= 11 && os2->panose[1] <= 13) ? 0x20 : 0x10;	/* FF_SWISS, FF_ROMAN */
		case 3: return 0x40;					/* FF_SCRIPT */
		case 4: case 5: return 0x50;				/* FF_DECORATIVE */
		}
		switch (os2->sFamilyClass >> 8) {
		case 1: case 2: case 3: case 4: case 5: case 7: return 0x10;
		case 8: return 0x20;
		case 10: return 0x40;
		case 9: case 12: return 0x50;
		}
	}
	return 0;							/* FF_DONTCARE */
}

int GetTextMetricsW(void *hdc, TEXTMETRICW *tm)
{
	FT_Library library;
	FT_Face face;
	TT_OS2 *os2;
	TT_HoriHeader *hhea;
	double pixels, scale, ascent, descent, lineGap;
	int style = 0, i;

	face = open_font(hdc, &library, &pixels, &style);
	if (!face)
		return 0;
	memset(tm, 0, sizeof(*tm));
	os2 = FT_Get_Sfnt_Table(face, FT_SFNT_OS2);
	hhea = FT_Get_Sfnt_Table(face, FT_SFNT_HHEA);
	scale = face->units_per_EM ? pixels / face->units_per_EM : 0;
	ascent = os2 && os2->usWinAscent ? os2->usWinAscent : face->ascender;
	descent = os2 && os2->usWinDescent ? os2->usWinDescent : -face->descender;
	tm->tmAscent = (int32_t)(ascent * scale + 0.5);
	tm->tmDescent = (int32_t)(descent * scale + 0.5);
	tm->tmHeight = tm->tmAscent + tm->tmDescent;
	tm->tmInternalLeading = tm->tmHeight - (int32_t)(pixels + 0.5);
	if (hhea) {
		lineGap = hhea->Line_Gap - ((ascent + descent) - (hhea->Ascender - hhea->Descender));
		tm->tmExternalLeading = lineGap > 0 ? (int32_t)(lineGap * scale + 0.5) : 0;
	}
	tm->tmAveCharWidth = (int32_t)((os2 && os2->xAvgCharWidth ? os2->xAvgCharWidth : face->max_advance_width / 2) * scale + 0.5);
	tm->tmMaxCharWidth = (int32_t)(face->max_advance_width * scale + 0.5);
	tm->tmWeight = os2 ? os2->usWeightClass : ((style & 1) ? 700 : 400);
	tm->tmDigitizedAspectX = 96;
	tm->tmDigitizedAspectY = 96;
	tm->tmFirstChar = os2 ? os2->usFirstCharIndex : 32;
	tm->tmLastChar = os2 ? os2->usLastCharIndex : 0xFFFF;
	tm->tmDefaultChar = os2 && os2->version >= 2 ? os2->usDefaultChar : 0;
	tm->tmBreakChar = os2 && os2->version >= 2 ? os2->usBreakChar : 32;
	tm->tmItalic = (style & 2) || (face->style_flags & FT_STYLE_FLAG_ITALIC) ? 0xFF : 0;
	tm->tmUnderlined = (style & 4) ? 0xFF : 0;
	tm->tmStruckOut = (style & 8) ? 0xFF : 0;
	tm->tmPitchAndFamily = (FT_IS_FIXED_WIDTH(face) ? 0 : 0x01) | (FT_IS_SFNT(face) ? 0x02 | 0x04 : 0) | font_family(face, os2);
	tm->tmCharSet = 0;							/* ANSI_CHARSET */
	for (i = 0; i < face->num_charmaps; i++)
		if (face->charmaps[i]->encoding == FT_ENCODING_MS_SYMBOL)
			tm->tmCharSet = 2;					/* SYMBOL_CHARSET */
	close_font(library, face);
	return 1;
}

uint32_t GetFontData(void *hdc, uint32_t table, uint32_t offset, void *buffer, uint32_t size)
{
	FT_Library library;
	FT_Face face;
	FT_ULong length = 0, tag;
	double pixels;
	int style;
	uint32_t result = GDI_ERROR;
	unsigned char *data;

	face = open_font(hdc, &library, &pixels, &style);
	if (!face)
		return GDI_ERROR;
	/* Windows passes the tag as a little-endian DWORD, FreeType wants it big-endian; 0 is the whole file */
	tag = ((table & 0xFF) << 24) | ((table & 0xFF00) << 8) | ((table >> 8) & 0xFF00) | (table >> 24);
	if (FT_IS_SFNT(face) && FT_Load_Sfnt_Table(face, tag, 0, NULL, &length) == 0 && offset <= length) {
		if (!buffer || size == 0) {
			result = (uint32_t)(length - offset);
		} else {
			data = malloc(length);
			if (data && FT_Load_Sfnt_Table(face, tag, 0, data, &length) == 0) {
				result = size < length - offset ? size : (uint32_t)(length - offset);
				memcpy(buffer, data + offset, result);
			}
			free(data);
		}
	}
	close_font(library, face);
	return result;
}
