/*
 * Stand-in for Windows GDI+ (gdiplus.dll) in one point where Mono's libgdiplus does not do what
 * GDI+ does: text drawn on a printer page. Mono prints through a PostScript graphics of
 * libgdiplus whose page unit is Display (1/100 inch); shapes and images are converted from that
 * unit to PostScript points, but GdipDrawString takes its layout rectangle, and its font size in
 * pixels of a 96 dpi screen, as PostScript points: every printed text lands 100/72 times too far
 * right and down (off the page near the bottom) and 96/72 times too large for the size that
 * MeasureString gives it, so text no longer fits the boxes a program measured for it.
 *
 * This library is mapped in place of libgdiplus (windows/host-env.sh writes a Mono config whose
 * libgdiplus dllmaps point here). It is linked against libgdiplus, so every other Gdip* call is
 * libgdiplus' own. GdipDrawString on a printer graphics in the Display unit draws through a
 * world transform scaled by 72/100, which puts the text where GDI+ puts it, at the size that
 * MeasureString measures; it clips to the layout rectangle itself where the format asks for
 * clipping (libgdiplus would clip to the scaled rectangle).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>

typedef int GpStatus;
typedef struct { float X, Y, Width, Height; } RectF;
enum { UnitDisplay = 1, MatrixOrderAppend = 1, StringFormatFlagsNoClip = 0x4000, CombineModeIntersect = 1 };

GpStatus GdipGetPageUnit(void *graphics, int *unit);
GpStatus GdipSaveGraphics(void *graphics, unsigned *state);
GpStatus GdipRestoreGraphics(void *graphics, unsigned state);
GpStatus GdipScaleWorldTransform(void *graphics, float sx, float sy, int order);
GpStatus GdipCloneStringFormat(const void *format, void **clone);
GpStatus GdipCreateStringFormat(int flags, int language, void **format);
GpStatus GdipGetStringFormatFlags(const void *format, int *flags);
GpStatus GdipSetStringFormatFlags(void *format, int flags);
GpStatus GdipDeleteStringFormat(void *format);
GpStatus GdipSetClipRect(void *graphics, float x, float y, float width, float height, int mode);

#define POINTS_PER_DISPLAY_UNIT 0.72f
#define MAX_PRINTER_GRAPHICS 16
static void *printer_graphics[MAX_PRINTER_GRAPHICS];   /* the printer graphics that are open */

/* Index of graphics in printer_graphics (0: a free place), or -1. */
static int printer_slot(const void *graphics)
{
  for (int i = 0; i < MAX_PRINTER_GRAPHICS; i++)
    if (printer_graphics[i] == graphics) return i;
  return -1;
}

/* Mono makes the printer's Graphics from the PostScript context with Graphics.FromHdc; for such a
   context libgdiplus hands back the context itself, which tells the printer graphics apart. */
GpStatus GdipCreateFromHDC(void *hdc, void **graphics)
{
  static __typeof__(GdipCreateFromHDC) *real;   /* libgdiplus' own, looked up once */
  if (!real) real = dlsym(RTLD_NEXT, __func__);
  GpStatus status = real(hdc, graphics);
  int i;
  if (status == 0 && *graphics == hdc && printer_slot(hdc) < 0 && (i = printer_slot(0)) >= 0)
    printer_graphics[i] = hdc;
  return status;
}

GpStatus GdipDeleteGraphics(void *graphics)
{
  static __typeof__(GdipDeleteGraphics) *real;   /* libgdiplus' own, looked up once */
  if (!real) real = dlsym(RTLD_NEXT, __func__);
  int i = graphics ? printer_slot(graphics) : -1;
  if (i >= 0) printer_graphics[i] = 0;
  return real(graphics);
}

GpStatus GdipDrawString(void *graphics, const uint16_t *text, int length, void *font, const RectF *layout,
                        void *format, void *brush)
{
  static __typeof__(GdipDrawString) *real;   /* libgdiplus' own, looked up once */
  if (!real) real = dlsym(RTLD_NEXT, __func__);
  int unit = 0;
  if (!graphics || printer_slot(graphics) < 0 || GdipGetPageUnit(graphics, &unit) != 0 || unit != UnitDisplay)
    return real(graphics, text, length, font, layout, format, brush);

  void *unclipped = 0;
  int flags = 0;
  unsigned state = 0;
  GpStatus status = format ? GdipCloneStringFormat(format, &unclipped) : GdipCreateStringFormat(0, 0, &unclipped);
  if (status == 0) status = GdipGetStringFormatFlags(unclipped, &flags);
  if (status == 0) status = GdipSetStringFormatFlags(unclipped, flags | StringFormatFlagsNoClip);
  if (status == 0) status = GdipSaveGraphics(graphics, &state);
  if (status == 0)
    {
      /* libgdiplus would clip to the scaled rectangle: the clip is set here, before the scaling. */
      if (!(flags & StringFormatFlagsNoClip) && layout->Width > 0 && layout->Height > 0)
        GdipSetClipRect(graphics, layout->X, layout->Y, layout->Width, layout->Height, CombineModeIntersect);
      GdipScaleWorldTransform(graphics, POINTS_PER_DISPLAY_UNIT, POINTS_PER_DISPLAY_UNIT, MatrixOrderAppend);
      status = real(graphics, text, length, font, layout, unclipped, brush);
      GdipRestoreGraphics(graphics, state);
    }
  if (unclipped) GdipDeleteStringFormat(unclipped);
  return status;
}
