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
#define MAX_PAGES 16
static void *printer_graphics[MAX_PAGES];   /* the printer graphics that are open */

static void *next(const char *name) { return dlsym(RTLD_NEXT, name); }

/* Mono makes the printer's Graphics from the PostScript context with Graphics.FromHdc; for such a
   context libgdiplus hands back the context itself, which tells the printer graphics apart. */
GpStatus GdipCreateFromHDC(void *hdc, void **graphics)
{
  GpStatus (*real)(void *, void **) = next(__func__);
  GpStatus status = real(hdc, graphics);
  int i = 0, free_slot = -1;
  for (; status == 0 && *graphics == hdc && i < MAX_PAGES && printer_graphics[i] != hdc; i++)
    if (!printer_graphics[i] && free_slot < 0) free_slot = i;
  if (i == MAX_PAGES && free_slot >= 0) printer_graphics[free_slot] = hdc;
  return status;
}

GpStatus GdipDeleteGraphics(void *graphics)
{
  GpStatus (*real)(void *) = next(__func__);
  for (int i = 0; i < MAX_PAGES; i++)
    if (printer_graphics[i] == graphics) printer_graphics[i] = 0;
  return real(graphics);
}

GpStatus GdipDrawString(void *graphics, const uint16_t *text, int length, void *font, const RectF *layout,
                        void *format, void *brush)
{
  GpStatus (*real)(void *, const uint16_t *, int, void *, const RectF *, void *, void *) = next(__func__);
  int unit = 0, i = 0;
  while (i < MAX_PAGES && (!graphics || printer_graphics[i] != graphics)) i++;
  if (i == MAX_PAGES || GdipGetPageUnit(graphics, &unit) != 0 || unit != UnitDisplay)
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
