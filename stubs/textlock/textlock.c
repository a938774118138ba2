/*
 * Platform helper, not part of the program: a lock for Mono's System.Drawing (libgdiplus) on Linux,
 * preloaded (LD_PRELOAD) by the start and test commands.
 * libgdiplus lays out all text through one shared pango font map, which pango does not guard against
 * use from two threads at once; the program sets label texts and shows message boxes on worker threads
 * while the window thread paints, and such overlaps corrupt the heap now and then. Each pango call that
 * libgdiplus makes is run here under one process-wide lock. All of them take and return only integers
 * and pointers (at most four), so one wrapper shape forwards them unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>

static pthread_mutex_t text_lock;
static void *pango_libs[3];

__attribute__((constructor)) static void init(void)
{
    pthread_mutexattr_t attr;
    pthread_mutexattr_init(&attr);
    pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&text_lock, &attr);
    pango_libs[0] = dlopen("libpango-1.0.so.0", RTLD_LAZY | RTLD_GLOBAL);
    pango_libs[1] = dlopen("libpangocairo-1.0.so.0", RTLD_LAZY | RTLD_GLOBAL);
    pango_libs[2] = dlopen("libpangoft2-1.0.so.0", RTLD_LAZY | RTLD_GLOBAL);
}

typedef intptr_t (*call4)(intptr_t, intptr_t, intptr_t, intptr_t);

static call4 find(const char *name)
{
    for (int i = 0; i < 3; i++)
    {
        void *f = pango_libs[i] ? dlsym(pango_libs[i], name) : 0;
        if (f) return (call4)f;
    }
    return 0;
}

#define LOCKED(name) \
    intptr_t name(intptr_t a, intptr_t b, intptr_t c, intptr_t d) \
    { \
        static call4 real; \
        if (!real) real = find(#name); \
        pthread_mutex_lock(&text_lock); \
        intptr_t r = real(a, b, c, d); \
        pthread_mutex_unlock(&text_lock); \
        return r; \
    }

LOCKED(pango_attr_fallback_new) LOCKED(pango_attr_list_insert) LOCKED(pango_attr_list_new) LOCKED(pango_attr_list_ref)
LOCKED(pango_attr_list_unref) LOCKED(pango_attr_strikethrough_new) LOCKED(pango_attr_underline_new)
LOCKED(pango_cairo_font_map_new_for_font_type) LOCKED(pango_cairo_layout_path) LOCKED(pango_cairo_show_layout)
LOCKED(pango_cairo_update_context) LOCKED(pango_cairo_update_layout) LOCKED(pango_context_set_base_dir)
LOCKED(pango_context_set_base_gravity) LOCKED(pango_context_set_gravity_hint) LOCKED(pango_fc_font_map_set_config)
LOCKED(pango_font_description_free) LOCKED(pango_font_description_new) LOCKED(pango_font_description_set_family)
LOCKED(pango_font_description_set_size) LOCKED(pango_font_description_set_style) LOCKED(pango_font_description_set_weight)
LOCKED(pango_font_get_hb_font) LOCKED(pango_font_map_create_context) LOCKED(pango_font_map_load_font)
LOCKED(pango_layout_context_changed) LOCKED(pango_layout_get_attributes) LOCKED(pango_layout_get_iter)
LOCKED(pango_layout_get_pixel_extents) LOCKED(pango_layout_get_text) LOCKED(pango_layout_index_to_pos)
LOCKED(pango_layout_iter_at_last_line) LOCKED(pango_layout_iter_free) LOCKED(pango_layout_iter_get_char_extents)
LOCKED(pango_layout_iter_get_index) LOCKED(pango_layout_iter_get_line_readonly) LOCKED(pango_layout_iter_get_line_yrange)
LOCKED(pango_layout_iter_next_char) LOCKED(pango_layout_iter_next_line) LOCKED(pango_layout_new)
LOCKED(pango_layout_set_alignment) LOCKED(pango_layout_set_attributes) LOCKED(pango_layout_set_auto_dir)
LOCKED(pango_layout_set_ellipsize) LOCKED(pango_layout_set_font_description) LOCKED(pango_layout_set_height)
LOCKED(pango_layout_set_tabs) LOCKED(pango_layout_set_text) LOCKED(pango_layout_set_width) LOCKED(pango_layout_set_wrap)
LOCKED(pango_tab_array_free) LOCKED(pango_tab_array_new) LOCKED(pango_tab_array_set_tab)
