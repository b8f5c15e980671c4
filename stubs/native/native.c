/*
 * Stand-in for the native half of the three parts, which is not here: the map engine with its one
 * XTopo and trip, the OpenGL map renderer (XGLMapView, which "prints" as plain text instead of
 * drawing), the GPS receiver (a folder holding the receiver's memory as plain text), the online
 * trip library with its sign-in (a folder), and the Winsock and C runtime calls that Linux's C
 * library does not answer under the same name, or answers otherwise. Each routine keeps the name
 * of the managed declaration that calls it and the byte offsets that the managed code reads.
 *
 * Settings: CALVODOR_GPS_DIR (the receiver) and CALVODOR_LIBRARY_DIR (the online trip library).
 */
#define _GNU_SOURCE
#include <errno.h>
#include <math.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <unistd.h>

/* ---------------------------------------------------------------- types, as the managed side lays them out */

typedef struct { double lat, lon; } Coord;
typedef struct { float red, green, blue; } MVColor;

typedef struct MVParams {
    Coord center;
    MVColor maskRGB;
    int mgrid, qgrid, primary, alt;
    double blend;
    double tileScale;           /* metres per pixel, from calcTileScale */
    int level;                  /* zoom level of the projection */
    int pad;
} MVParams;

enum { WAYPOINT, ROUTE, TEXT, MARKER, TRACK };
static const char *kindNames[] = { "waypoint", "route", "text", "marker", "track" };

typedef struct XItem {
    char name[48];
    int kind;
    int npts;
    Coord *pts;
    char pad[8];
    int selected;               /* +72, written by IXTopo.selectObject */
    int pad2;
} XItem;

typedef struct { XItem **v; int n, cap; } ItemList;

typedef struct XTrip {
    ItemList items;
    int tool;                   /* kind of the next marker */
    int selPoint;               /* point selection, -1 for none */
    XItem *current;
    int profileCount;
    double profileLength;
    double *profile;
} XTrip;

typedef struct XTEServer {
    int state;                  /* 0 signed out, 1 on the sign-in page, 2 signed in */
    int shareId;                /* last trip stored in the library, -1 for none */
    int pending;                /* a packed trip waits to be stored */
} XTEServer;

typedef struct XTopo {
    char head[8];
    union { XTrip trip; char raw[1680]; } t;
    int tripActive;
    int pad1[2];
    union { XTEServer s; char raw[532]; } srv;
    int signin;
    int pad2;
    ItemList tracks;            /* the track log: tracks that came from the receiver */
    char symbols[64];
} XTopo;

_Static_assert(sizeof(XItem) == 80 && offsetof(XItem, selected) == 72, "XItem");
_Static_assert(offsetof(XTopo, t) == 8 && offsetof(XTopo, tripActive) == 1688, "XTopo trip");
_Static_assert(offsetof(XTopo, srv) == 1700 && offsetof(XTopo, signin) == 2232, "XTopo server");
_Static_assert(sizeof(MVParams) == 72 && offsetof(MVParams, blend) == 48, "MVParams");

typedef struct MapViewControls { char raw[772]; int popup; } MapViewControls;

typedef struct XGLMapView {
    int printing;               /* +0 */
    int printProfile;           /* +4, an opaque token */
    int mode;                   /* selected route */
    int animation;
    int paints;
    int reloads;
    int flash;                  /* +24 */
    int mapSelection;
    MVParams params;
    MapViewControls *mvc;
    int settings;               /* times the current map settings were handed over */
    int printImages;
    int width, height;
    char layers[256];
    char content[128];
} XGLMapView;

_Static_assert(offsetof(XGLMapView, flash) == 24 && sizeof(XGLMapView) <= 512, "XGLMapView");
_Static_assert(sizeof(MapViewControls) == 776, "MapViewControls");

typedef struct GpsManager { int connected; char pad[100]; } GpsManager;
_Static_assert(sizeof(GpsManager) <= 104, "GpsManager");

typedef struct TracerClient { char raw[64]; } TracerClient;

static XTopo *theTopo;
static XGLMapView *theView;
static GpsManager *theGps;
static int winding;
static char *pack;              /* the trip as xc packed it */

/* ---------------------------------------------------------------- C runtime and Winsock */

void *new(unsigned size) { return calloc(1, size); }
void delete(void *p) { free(p); }
void Sleep(unsigned ms) { usleep(ms * 1000u); }
int WSAStartup(unsigned short version, void *data) { (void)version; (void)data; return 0; }

/* As Winsock's: the port binds again while connections that it served linger in TIME_WAIT. */
int bind(int s, const struct sockaddr *address, socklen_t length)
{
    int one = 1;
    setsockopt(s, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    return syscall(SYS_bind, s, address, length);
}

/* As Winsock's: a thread blocked in accept on the socket returns. */
int closesocket(unsigned s)
{
    shutdown((int)s, SHUT_RDWR);
    return close((int)s);
}

/* ---------------------------------------------------------------- items */

static XItem *newItem(int kind, const char *name, int npts, const Coord *pts)
{
    XItem *it = calloc(1, sizeof *it);
    snprintf(it->name, sizeof it->name, "%s", name);
    it->kind = kind;
    it->npts = npts;
    it->pts = calloc(npts > 0 ? npts : 1, sizeof(Coord));
    if (npts > 0)
        memcpy(it->pts, pts, npts * sizeof(Coord));
    return it;
}

static void freeItem(XItem *it) { free(it->pts); free(it); }

static void addItem(ItemList *l, XItem *it)
{
    if (l->n == l->cap) {
        l->cap = l->cap ? 2 * l->cap : 16;
        l->v = realloc(l->v, l->cap * sizeof *l->v);
    }
    l->v[l->n++] = it;
}

static void removeAt(XTrip *trip, ItemList *l, int i)
{
    if (trip->current == l->v[i])
        trip->current = NULL;
    freeItem(l->v[i]);
    memmove(l->v + i, l->v + i + 1, (l->n - i - 1) * sizeof *l->v);
    l->n--;
}

/* Removes the selected items of one kind (all kinds for -1); returns how many went. */
static int removeSelected(XTrip *trip, ItemList *l, int kind)
{
    int gone = 0;
    for (int i = l->n - 1; i >= 0; i--)
        if (l->v[i]->selected && (kind < 0 || l->v[i]->kind == kind)) {
            removeAt(trip, l, i);
            gone++;
        }
    return gone;
}

static void writeItem(FILE *f, const XItem *it, int withKind)
{
    if (withKind)
        fprintf(f, "%s ", kindNames[it->kind]);
    fprintf(f, "%s", it->name);
    for (int i = 0; i < it->npts; i++)
        fprintf(f, " %.6f %.6f", it->pts[i].lat, it->pts[i].lon);
    fputc('\n', f);
}

/* ---------------------------------------------------------------- the engine */

XTopo *getXTopo(void)
{
    if (!theTopo) {
        theTopo = calloc(1, sizeof *theTopo);
        theTopo->t.trip.tool = MARKER;
        theTopo->t.trip.selPoint = -1;
        theTopo->srv.s.shareId = -1;
        strcpy(theTopo->symbols, "default");
    }
    return theTopo;
}

static Coord viewCenter(void)
{
    Coord c = { 0, 0 };
    return theView ? theView->params.center : c;
}

/* An item of the current tool's kind at the view's centre. */
XItem *addMarker(XTrip *trip, const char *name)
{
    Coord c = viewCenter();
    XItem *it = newItem(trip->tool, name, 1, &c);
    addItem(&trip->items, it);
    return it;
}

void pushWaypointTool(XTrip *trip) { trip->tool = WAYPOINT; }
void pushTextTool(XTrip *trip) { trip->tool = TEXT; }
void pushRouteTool(XTrip *trip) { trip->tool = ROUTE; }

void useSymbols(XTopo *topo, const char *symbols)
{
    snprintf(topo->symbols, sizeof topo->symbols, "%s", symbols);
}

XItem *findObject(XTopo *topo, const char *name)
{
    ItemList *lists[] = { &topo->t.trip.items, &topo->tracks };
    for (int l = 0; l < 2; l++)
        for (int i = 0; i < lists[l]->n; i++)
            if (strcmp(lists[l]->v[i]->name, name) == 0)
                return lists[l]->v[i];
    return NULL;
}

void setCurrentObject(XTrip *trip, XItem *item) { trip->current = item; }

/* Empties the trip. */
void removeTripContents(XTrip *trip, int keep)
{
    (void)keep;
    while (trip->items.n)
        removeAt(trip, &trip->items, trip->items.n - 1);
    trip->selPoint = -1;
    trip->profileCount = 0;
}

/* Joins the trip's routes into the first one. */
void flattenDestinations(XTrip *trip)
{
    XItem *first = NULL;
    for (int i = 0; i < trip->items.n; i++) {
        XItem *r = trip->items.v[i];
        if (r->kind != ROUTE)
            continue;
        if (!first) {
            first = r;
            continue;
        }
        first->pts = realloc(first->pts, (first->npts + r->npts) * sizeof(Coord));
        memcpy(first->pts + first->npts, r->pts, r->npts * sizeof(Coord));
        first->npts += r->npts;
        removeAt(trip, &trip->items, i--);
    }
}

void deleteSelectedTrips(XTopo *topo) { removeSelected(&topo->t.trip, &topo->t.trip.items, ROUTE); }
void deleteSelectedTracks(XTopo *topo) { removeSelected(&topo->t.trip, &topo->tracks, TRACK); }

/* Copies the given track, or all the selected tracks of the log, into the trip. */
void addSelectedTracks(XTopo *topo, XItem *item)
{
    for (int i = 0; i < topo->tracks.n; i++) {
        XItem *t = topo->tracks.v[i];
        if (item ? t == item : t->selected)
            addItem(&topo->t.trip.items, newItem(TRACK, t->name, t->npts, t->pts));
    }
}

int exportTRP(const char *filename, XTrip *trip)
{
    FILE *f = fopen(filename, "w");
    if (!f)
        return -errno;
    for (int i = 0; i < trip->items.n; i++)
        writeItem(f, trip->items.v[i], 1);
    return fclose(f) == 0 ? 0 : -errno;
}

/* The point selection: Left and Right step through the trip's items, Delete removes one. */
int stepSelectedPoint(XTrip *trip, int step)
{
    int n = trip->items.n;
    if (n == 0)
        return -1;
    if (trip->selPoint < 0)
        trip->selPoint = step > 0 ? 0 : n - 1;
    else
        trip->selPoint = ((trip->selPoint + step) % n + n) % n;
    return trip->selPoint;
}

int deleteSelectedPoint(XTrip *trip)
{
    if (trip->selPoint < 0 || trip->selPoint >= trip->items.n)
        return -1;
    removeAt(trip, &trip->items, trip->selPoint);
    if (trip->selPoint >= trip->items.n)
        trip->selPoint = trip->items.n - 1;
    return trip->items.n;
}

void resetMapPointSelection(XTrip *trip, int keep)
{
    (void)keep;
    trip->selPoint = -1;
}

/* ---------------------------------------------------------------- projection: spherical Mercator */

static double worldPixels(int level) { return 256.0 * (double)(1 << level); }

int getZoomLevel(int level) { return level >= 0 ? level : theView ? theView->params.level : 12; }

int lonToPixelX(double lon, int level) { return (int)floor((lon + 180.0) / 360.0 * worldPixels(level)); }

int latToPixelY(double lat, int level)
{
    double s = sin(lat * M_PI / 180.0);
    return (int)floor((0.5 - log((1 + s) / (1 - s)) / (4 * M_PI)) * worldPixels(level));
}

double pixelXToLon(int x, int level) { return x / worldPixels(level) * 360.0 - 180.0; }

double pixelYToLat(int y, int level)
{
    double n = M_PI - 2.0 * M_PI * y / worldPixels(level);
    return 180.0 / M_PI * atan(sinh(n));
}

void moveCenter(MVParams *p, Coord c) { p->center = c; }

void calcTileScale(MVParams *p)
{
    p->tileScale = 2 * M_PI * 6378137.0 * cos(p->center.lat * M_PI / 180.0) / worldPixels(p->level);
}

/* ---------------------------------------------------------------- the map view */

XGLMapView *constructXGLMapView(XGLMapView *v)
{
    memset(v, 0, sizeof *v);
    v->params.level = 12;
    v->params.maskRGB.red = v->params.maskRGB.green = v->params.maskRGB.blue = 1;
    v->width = 800;
    v->height = 600;
    theView = v;
    return v;
}

MVParams *getMVParams(XGLMapView *v) { return &v->params; }
MapViewControls *constructMapViewControls(MapViewControls *c) { memset(c, 0, sizeof *c); return c; }
void setMapViewControls(XGLMapView *v, MapViewControls *c) { v->mvc = c; }
TracerClient *constructTracerClient(TracerClient *t) { memset(t, 0, sizeof *t); return t; }
void setViewMode(XGLMapView *v, int mode) { v->mode = mode; }
void sg(XGLMapView *v, int on) { v->animation = on; }
void setWinding(int w) { winding = w; }
void loadTiles(XGLMapView *v) { calcTileScale(&v->params); v->reloads++; }
void renderView(XGLMapView *v) { v->paints++; }
void setCurrentMapSettings(MVParams *p) { XGLMapView *v = (XGLMapView *)((char *)p - offsetof(XGLMapView, params)); v->settings++; }
void capturePrintImage(XGLMapView *v) { v->printImages++; }
void resetMapSelection(XGLMapView *v, int enabled) { v->mapSelection = enabled; }

void renderContentTiles(XGLMapView *v, const char *content)
{
    snprintf(v->content, sizeof v->content, "%s", content);
    v->reloads++;
}

/* Shows a layer once; the layers are kept as a space-separated list. */
void showLayer(XGLMapView *v, const char *layer)
{
    char padded[300];
    snprintf(padded, sizeof padded, " %s ", layer);
    char have[300];
    snprintf(have, sizeof have, " %s ", v->layers);
    if (!strstr(have, padded) && strlen(v->layers) + strlen(layer) + 2 < sizeof v->layers) {
        if (v->layers[0])
            strcat(v->layers, " ");
        strcat(v->layers, layer);
    }
}

static XItem *currentRoute(XTrip *trip)
{
    if (trip->current && trip->current->kind == ROUTE)
        return trip->current;
    for (int i = 0; i < trip->items.n; i++)
        if (trip->items.v[i]->kind == ROUTE)
            return trip->items.v[i];
    return NULL;
}

static double distanceKm(Coord a, Coord b)
{
    double p1 = a.lat * M_PI / 180, p2 = b.lat * M_PI / 180;
    double dp = p2 - p1, dl = (b.lon - a.lon) * M_PI / 180;
    double h = sin(dp / 2) * sin(dp / 2) + cos(p1) * cos(p2) * sin(dl / 2) * sin(dl / 2);
    return 2 * 6371.0088 * asin(sqrt(h));
}

/* The current route's profile: the distance along it at each of its points. */
int buildProfile(XTrip *trip, int rebuild)
{
    XItem *r = currentRoute(trip);
    if (!r || r->npts < 2)
        return -1;
    if (trip->profileCount && !rebuild)
        return trip->profileCount;
    trip->profile = realloc(trip->profile, r->npts * sizeof(double));
    trip->profile[0] = 0;
    for (int i = 1; i < r->npts; i++)
        trip->profile[i] = trip->profile[i - 1] + distanceKm(r->pts[i - 1], r->pts[i]);
    trip->profileLength = trip->profile[r->npts - 1];
    return trip->profileCount = r->npts;
}

/* Centres the view on the point x km along the current route. */
int centerCurrentRoute(XGLMapView *v, XTrip *trip, double x)
{
    XItem *r = currentRoute(trip);
    if (!r || r->npts == 0)
        return -1;
    Coord c = r->pts[r->npts - 1];
    double along = 0;
    for (int i = 1; i < r->npts; i++) {
        double d = distanceKm(r->pts[i - 1], r->pts[i]);
        if (x <= along + d) {
            double f = d > 0 ? (x - along) / d : 0;
            if (f < 0)
                f = 0;
            c.lat = r->pts[i - 1].lat + f * (r->pts[i].lat - r->pts[i - 1].lat);
            c.lon = r->pts[i - 1].lon + f * (r->pts[i].lon - r->pts[i - 1].lon);
            break;
        }
        along += d;
    }
    moveCenter(&v->params, c);
    return 0;
}

/* Writes, as plain text, what the view would print. */
void printToFile(XGLMapView *v, const char *filename)
{
    FILE *f = fopen(filename, "w");
    if (!f)
        return;
    MVParams *p = &v->params;
    XTopo *topo = getXTopo();
    XTrip *trip = &topo->t.trip;
    fprintf(f, "center %.6f %.6f\nlevel %d\ntilescale %.4f\n", p->center.lat, p->center.lon, p->level, p->tileScale);
    fprintf(f, "mask %.3f %.3f %.3f\n", p->maskRGB.red, p->maskRGB.green, p->maskRGB.blue);
    fprintf(f, "grid %d %d primary %d alt %d blend %.3f\n", p->mgrid, p->qgrid, p->primary, p->alt, p->blend);
    fprintf(f, "mode %d\nprinting %d winding %d\nprofile %d\n", v->mode, v->printing, winding, v->printProfile);
    fprintf(f, "popup %d\nflash %d\n", v->mvc ? v->mvc->popup : 0, v->flash);
    fprintf(f, "layers %s\ncontent %s\nsettings %d\nmapselection %d\nprintimages %d\n",
            v->layers, v->content, v->settings, v->mapSelection, v->printImages);
    fprintf(f, "paints %d reloads %d\nsymbols %s\nselected point %d\n", v->paints, v->reloads, topo->symbols, trip->selPoint);
    if (trip->profileCount)
        fprintf(f, "route profile %d points %.3f km\n", trip->profileCount, trip->profileLength);
    int cx = lonToPixelX(p->center.lon, p->level) - v->width / 2, cy = latToPixelY(p->center.lat, p->level) - v->height / 2;
    for (int i = 0; i < trip->items.n; i++) {
        XItem *it = trip->items.v[i];
        int x = lonToPixelX(it->pts[0].lon, p->level) - cx, y = latToPixelY(it->pts[0].lat, p->level) - cy;
        if (x >= 0 && x < v->width && y >= 0 && y < v->height)
            fprintf(f, "item %s %s %d %d\n", kindNames[it->kind], it->name, x, y);
    }
    fclose(f);
}

/* ---------------------------------------------------------------- the GPS receiver: a folder */

static const char *setting(const char *name, const char *fallback, char *buf, size_t size)
{
    const char *v = getenv(name);
    if (v && *v)
        return v;
    snprintf(buf, size, "%s/.calvodor/%s", getenv("HOME") ? getenv("HOME") : "/tmp", fallback);
    return buf;
}

static int folder(const char *setName, const char *fallback, char *buf, size_t size)
{
    char tmp[512];
    struct stat st;
    snprintf(buf, size, "%s", setting(setName, fallback, tmp, sizeof tmp));
    return stat(buf, &st) == 0 && S_ISDIR(st.st_mode) ? 0 : -1;
}

static FILE *receiverFile(const char *name, const char *how)
{
    char dir[512], path[700];
    if (folder("CALVODOR_GPS_DIR", "gps", dir, sizeof dir) < 0)
        return NULL;
    snprintf(path, sizeof path, "%s/%s", dir, name);
    return fopen(path, how);
}

GpsManager *getGpsManager(void) { return theGps; }

GpsManager *constructGpsManager(GpsManager *m)
{
    memset(m, 0, sizeof *m);
    theGps = m;
    return m;
}

static int connectReceiver(GpsManager *m)
{
    char dir[512];
    m->connected = folder("CALVODOR_GPS_DIR", "gps", dir, sizeof dir) == 0;
    return m->connected ? 0 : -1;
}

int connectAutomatic(GpsManager *m) { return connectReceiver(m); }
int connectManual(GpsManager *m) { return connectReceiver(m); }

/* Reads one file of the receiver into a list; returns the count, or -1 without a receiver. */
static int importItems(const char *file, int kind, ItemList *into)
{
    FILE *f = receiverFile(file, "r");
    if (!f)
        return -1;
    char line[8192];
    int count = 0;
    while (fgets(line, sizeof line, f)) {
        char *name = strtok(line, " \t\r\n"), *tok;
        Coord pts[512];
        int n = 0;
        if (!name)
            continue;
        while (n < 512 && (tok = strtok(NULL, " \t\r\n"))) {
            char *lon = strtok(NULL, " \t\r\n");
            if (!lon)
                break;
            pts[n].lat = atof(tok);
            pts[n++].lon = atof(lon);
        }
        addItem(into, newItem(kind, name, n, pts));
        count++;
    }
    fclose(f);
    return count;
}

int importWaypoints(GpsManager *m) { return importItems("waypoints.txt", WAYPOINT, &getXTopo()->t.trip.items); }
int importRoutes(GpsManager *m) { return importItems("routes.txt", ROUTE, &getXTopo()->t.trip.items); }
/* The track log holds the receiver's tracks as last read. */
int importTracks(GpsManager *m)
{
    ItemList *log = &getXTopo()->tracks;
    while (log->n)
        removeAt(&getXTopo()->t.trip, log, log->n - 1);
    return importItems("tracks.txt", TRACK, log);
}

/* Writes the trip's items of one kind, all or the selected ones, into the receiver. */
static int exportItems(const char *file, int kind, int selectedOnly)
{
    FILE *f = receiverFile(file, "w");
    if (!f)
        return -1;
    ItemList *l = &getXTopo()->t.trip.items;
    int count = 0;
    for (int i = 0; i < l->n; i++)
        if (l->v[i]->kind == kind && (!selectedOnly || l->v[i]->selected)) {
            writeItem(f, l->v[i], 0);
            count++;
        }
    fclose(f);
    return count;
}

int exportAllWaypoints(GpsManager *m) { return exportItems("waypoints.txt", WAYPOINT, 0); }
int exportSelectedWaypoints(GpsManager *m) { return exportItems("waypoints.txt", WAYPOINT, 1); }
int exportAllRoutes(GpsManager *m) { return exportItems("routes.txt", ROUTE, 0); }
int exportSelectedRoutes(GpsManager *m) { return exportItems("routes.txt", ROUTE, 1); }

/* The view's region at a level: north-west and south-east corners, in tiles of 256 pixels. */
static void region(XGLMapView *v, int level, int *x0, int *y0, int *x1, int *y1)
{
    MVParams *p = &v->params;
    int cx = lonToPixelX(p->center.lon, level), cy = latToPixelY(p->center.lat, level);
    *x0 = (cx - v->width / 2) / 256;
    *x1 = (cx + v->width / 2) / 256;
    *y0 = (cy - v->height / 2) / 256;
    *y1 = (cy + v->height / 2) / 256;
}

int exportMap(GpsManager *m)
{
    if (!theView)
        return -1;
    FILE *f = receiverFile("map.txt", "w");
    if (!f)
        return -1;
    int level = theView->params.level, x0, y0, x1, y1;
    region(theView, level, &x0, &y0, &x1, &y1);
    fprintf(f, "region %.6f %.6f %.6f %.6f level %d\n", pixelYToLat(y0 * 256, level), pixelXToLon(x0 * 256, level),
            pixelYToLat((y1 + 1) * 256, level), pixelXToLon((x1 + 1) * 256, level), level);
    fclose(f);
    return (x1 - x0 + 1) * (y1 - y0 + 1);
}

/* The levels that the next map capture takes, as "from to" or one level. */
void exportTritonLevels(XGLMapView *v, const char *levels)
{
    (void)v;
    FILE *f = receiverFile("levels.txt", "w");
    if (f) {
        fprintf(f, "%s\n", levels);
        fclose(f);
    }
}

/* Captures the view's region, tile by tile, as the map mapName; stops when *cancel is set.
 * Returns the tiles written, -1 without a receiver, -2 when cancelled. */
int captureTritonMap(XGLMapView *v, const char *mapName, volatile int *cancel)
{
    int from = v->params.level, to = from;
    FILE *lv = receiverFile("levels.txt", "r");
    if (lv) {
        if (fscanf(lv, "%d %d", &from, &to) == 1)
            to = from;
        fclose(lv);
    }
    char file[200];
    snprintf(file, sizeof file, "%s.map", mapName);
    FILE *f = receiverFile(file, "w");
    if (!f)
        return -1;
    int tiles = 0;
    for (int level = from; level <= to && level <= 22; level++) {
        int x0, y0, x1, y1;
        region(v, level, &x0, &y0, &x1, &y1);
        for (int y = y0; y <= y1; y++)
            for (int x = x0; x <= x1; x++) {
                if (*cancel) {
                    fclose(f);
                    return -2;
                }
                fprintf(f, "tile %d %d %d\n", level, x, y);
                fflush(f);
                tiles++;
                usleep(1000);
            }
    }
    fclose(f);
    return tiles;
}

/* Puts the next firmware version into the receiver; returns it, or -1 without a receiver. */
int downloadTritonFirmware(void)
{
    int version = 0;
    FILE *f = receiverFile("firmware.txt", "r");
    if (f) {
        if (fscanf(f, "firmware %d", &version) != 1)
            version = 0;
        fclose(f);
    }
    if (!(f = receiverFile("firmware.txt", "w")))
        return -1;
    fprintf(f, "firmware %d\n", ++version);
    fclose(f);
    return version;
}

/* ---------------------------------------------------------------- the online trip library: a folder */

static XTopo *topoOf(XTEServer *s) { return (XTopo *)((char *)s - offsetof(XTopo, srv)); }

int loginBegin(XTEServer *s, int silent)
{
    char dir[512];
    (void)silent;
    if (folder("CALVODOR_LIBRARY_DIR", "library", dir, sizeof dir) < 0)
        return -1;
    s->state = 1;
    return 0;
}

int loginContinue(XTEServer *s)
{
    if (s->state != 1)
        return -1;
    s->state = 2;
    return 0;
}

/* Packs the current trip as text. */
void xc(XTEServer *s)
{
    size_t size = 0;
    XTrip *trip = &topoOf(s)->t.trip;
    free(pack);
    FILE *f = open_memstream(&pack, &size);
    for (int i = 0; i < trip->items.n; i++)
        writeItem(f, trip->items.v[i], 1);
    fclose(f);
    s->pending = 1;
}

/* Stores the packed trip in the library under the first free id, and shares it. */
void xb(XTEServer *s)
{
    char dir[512], path[700];
    struct stat st;
    if (!s->pending || folder("CALVODOR_LIBRARY_DIR", "library", dir, sizeof dir) < 0)
        return;
    int id = 0;
    do
        snprintf(path, sizeof path, "%s/trip%d.txt", dir, id);
    while (stat(path, &st) == 0 && ++id);
    FILE *f = fopen(path, "w");
    if (!f)
        return;
    fputs(pack ? pack : "", f);
    fclose(f);
    s->pending = 0;
    s->shareId = id;
}

/* Finishes a share under way: a packed trip not stored yet. */
void wy(XTEServer *s) { xb(s); }

/* Withdraws a shared trip from the library. */
int cancelTripShare(XTEServer *s, int id)
{
    char dir[512], path[700];
    if (folder("CALVODOR_LIBRARY_DIR", "library", dir, sizeof dir) < 0)
        return -1;
    snprintf(path, sizeof path, "%s/trip%d.txt", dir, id);
    if (unlink(path) != 0)
        return -1;
    if (s->shareId == id)
        s->shareId = -1;
    return 0;
}

/* ---------------------------------------------------------------- the internal server's request handlers */

typedef struct { void **v; int n, cap; } XPtrArray;

int ptrArrayAdd(XPtrArray *a, void *p)
{
    if (a->n == a->cap) {
        a->cap = a->cap ? 2 * a->cap : 8;
        a->v = realloc(a->v, a->cap * sizeof *a->v);
    }
    a->v[a->n] = p;
    return a->n++;
}

int ptrArrayGetSize(XPtrArray *a) { return a->n; }
void *ptrArrayGetAt(XPtrArray *a, int i) { return i >= 0 && i < a->n ? a->v[i] : NULL; }

/* A request handler: its one method answers a request on a client socket, or returns 0. */
typedef struct XRequestHandler {
    int (*answer)(struct XRequestHandler *self, unsigned client, const char *request);
} XRequestHandler;

int handleRequest(XRequestHandler *h, unsigned client, const char *request)
{
    return h->answer(h, client, request);
}
