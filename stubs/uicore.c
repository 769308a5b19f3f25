/* Stand-in for the UI framework's native library (uicore): only Recti_TryParse, which reads the
   text that Recti.ToString writes, "x,y,width,height". */
#include <ctype.h>
#include <errno.h>
#include <limits.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int x, y; unsigned width, height; } Recti;

int Recti_TryParse(const char* str, Recti* result) {
  long long v[4];
  const char* p = str;
  int i;
  for (i = 0; i < 4; i++) {
    char* end;
    errno = 0;
    v[i] = strtoll(p, &end, 10);
    /* x and y are signed 32-bit; width and height unsigned 32-bit, with no minus sign. */
    if (end == p || errno != 0 || v[i] < INT_MIN || v[i] > (i < 2 ? INT_MAX : UINT_MAX)) break;
    if (i > 1 && memchr(p, '-', end - p)) break;
    for (p = end; isspace((unsigned char)*p); p++) {}
    if (*p++ != (i < 3 ? ',' : '\0')) break;
  }
  if (i < 4) {
    memset(result, 0, sizeof *result);
    return 0;
  }
  result->x = (int)v[0];
  result->y = (int)v[1];
  result->width = (unsigned)v[2];
  result->height = (unsigned)v[3];
  return 1;
}
