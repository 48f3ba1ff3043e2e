/*
 * Stand-in for SQLite.Interop.dll, the native half of System.Data.SQLite, which its package
 * ships for linux-x64 only. Built here with gcc against Debian's libsqlite3 for the machine's
 * own architecture. The managed DLL imports its entry points under hashed names; the plain
 * sqlite3 functions among them are reached through the trampolines that gen-trampolines.sh
 * writes, and the "*_interop" helpers below are written on sqlite3's public API.
 */
#include <sqlite3.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

static const char *with_len(const char *p, int *len)
{
    *len = p ? (int)strlen(p) : 0;
    return p;
}

static const void *with_len16(const void *p, int *len)
{
    const unsigned short *s = p;
    int n = 0;
    if (s)
        while (s[n]) n++;
    *len = n * 2;
    return p;
}

EXPORT const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len(sqlite3_bind_parameter_name(stmt, i), len); }

EXPORT const char *sqlite3_column_database_name_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len(sqlite3_column_database_name(stmt, i), len); }
EXPORT const void *sqlite3_column_database_name16_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len16(sqlite3_column_database_name16(stmt, i), len); }
EXPORT const char *sqlite3_column_decltype_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len(sqlite3_column_decltype(stmt, i), len); }
EXPORT const void *sqlite3_column_decltype16_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len16(sqlite3_column_decltype16(stmt, i), len); }
EXPORT const char *sqlite3_column_name_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len(sqlite3_column_name(stmt, i), len); }
EXPORT const void *sqlite3_column_name16_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len16(sqlite3_column_name16(stmt, i), len); }
EXPORT const char *sqlite3_column_origin_name_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len(sqlite3_column_origin_name(stmt, i), len); }
EXPORT const void *sqlite3_column_origin_name16_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len16(sqlite3_column_origin_name16(stmt, i), len); }
EXPORT const char *sqlite3_column_table_name_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len(sqlite3_column_table_name(stmt, i), len); }
EXPORT const void *sqlite3_column_table_name16_interop(sqlite3_stmt *stmt, int i, int *len)
{ return with_len16(sqlite3_column_table_name16(stmt, i), len); }

EXPORT const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const unsigned char *p = sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return p;
}
EXPORT const void *sqlite3_column_text16_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const void *p = sqlite3_column_text16(stmt, i);
    *len = sqlite3_column_bytes16(stmt, i);
    return p;
}
EXPORT const unsigned char *sqlite3_value_text_interop(sqlite3_value *v, int *len)
{
    const unsigned char *p = sqlite3_value_text(v);
    *len = sqlite3_value_bytes(v);
    return p;
}
EXPORT const void *sqlite3_value_text16_interop(sqlite3_value *v, int *len)
{
    const void *p = sqlite3_value_text16(v);
    *len = sqlite3_value_bytes16(v);
    return p;
}
EXPORT const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{ return with_len(sqlite3_errmsg(db), len); }

/* Prepares the first statement of the text and tells where the rest begins and how long it is. */
EXPORT int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int nBytes, sqlite3_stmt **stmt,
                                   const char **remain, int *nRemain)
{
    int rc = sqlite3_prepare_v2(db, sql, nBytes, stmt, remain);
    *nRemain = (*remain && nBytes >= 0) ? nBytes - (int)(*remain - sql) : (*remain ? (int)strlen(*remain) : 0);
    return rc;
}

EXPORT int sqlite3_table_column_metadata_interop(sqlite3 *db, const char *dbName, const char *table,
        const char *column, const char **dataType, const char **collSeq, int *notNull,
        int *primaryKey, int *autoInc, int *dtLen, int *csLen)
{
    int rc = sqlite3_table_column_metadata(db, dbName, table, column, dataType, collSeq, notNull,
                                           primaryKey, autoInc);
    *dtLen = (rc == SQLITE_OK && *dataType) ? (int)strlen(*dataType) : 0;
    *csLen = (rc == SQLITE_OK && *collSeq) ? (int)strlen(*collSeq) : 0;
    return rc;
}

EXPORT int sqlite3_malloc_size_interop(void *p) { return (int)sqlite3_msize(p); }
EXPORT const char *interop_libversion(void) { return sqlite3_libversion(); }
EXPORT const char *interop_sourceid(void) { return sqlite3_sourceid(); }
EXPORT int interop_compileoption_used(const char *name) { return sqlite3_compileoption_used(name); }
EXPORT const char *interop_compileoption_get(int n) { return sqlite3_compileoption_get(n); }

EXPORT int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
EXPORT int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
EXPORT int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
EXPORT int sqlite3_backup_finish_interop(sqlite3_backup *b) { return sqlite3_backup_finish(b); }
EXPORT int sqlite3_blob_close_interop(sqlite3_blob *b) { return sqlite3_blob_close(b); }
EXPORT int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }

EXPORT int sqlite3_create_function_interop(sqlite3 *db, const char *name, int nArgs, int nType,
        void *user, void (*func)(sqlite3_context *, int, sqlite3_value **),
        void (*step)(sqlite3_context *, int, sqlite3_value **), void (*final)(sqlite3_context *),
        int needCollSeq)
{
    (void)needCollSeq;
    return sqlite3_create_function(db, name, nArgs, nType, user, func, step, final);
}

/* Collation sequences of a function's context are not tracked here: none is reported. */
EXPORT const char *sqlite3_context_collseq_interop(sqlite3_context *ctx, int *type, int *enc, int *len)
{
    (void)ctx;
    *type = 0; *enc = 0; *len = 0;
    return 0;
}
EXPORT int sqlite3_context_collcompare_interop(sqlite3_context *ctx, const void *p1, int len1,
                                               const void *p2, int len2)
{
    (void)ctx;
    int n = len1 < len2 ? len1 : len2;
    int c = memcmp(p1, p2, (size_t)n);
    return c ? c : len1 - len2;
}

/* Cursor and index internals are not reachable through the public API. */
EXPORT int sqlite3_cursor_rowid_interop(sqlite3_stmt *stmt, int cursor, sqlite3_int64 *rowid)
{ (void)stmt; (void)cursor; *rowid = 0; return SQLITE_ERROR; }
EXPORT int sqlite3_index_column_info_interop(sqlite3 *db, const char *catalog, const char *index,
        const char *column, int *sortMode, int *onError, const char **collSeq, int *collLen)
{
    (void)db; (void)catalog; (void)index; (void)column;
    *sortMode = 0; *onError = 0; *collSeq = 0; *collLen = 0;
    return SQLITE_ERROR;
}
EXPORT int sqlite3_table_cursor_interop(sqlite3_stmt *stmt, int db, int rootPage)
{ (void)stmt; (void)db; (void)rootPage; return -1; }

/* Entry points of the Windows build and of extensions that this library does not carry. */
EXPORT int interop_unsupported(void) { return SQLITE_ERROR; }

/* last_rows_affected(): the rows changed by the last INSERT, UPDATE or DELETE. */
static void last_rows_affected(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    (void)argc; (void)argv;
    sqlite3_result_int(ctx, sqlite3_changes(sqlite3_context_db_handle(ctx)));
}

static int utf8_chars(const unsigned char *s, int bytes)
{
    int n = 0;
    for (int i = 0; i < bytes; i++)
        if ((s[i] & 0xC0) != 0x80) n++;
    return n;
}

/* charindex(needle, haystack[, start]): 1-based character position of needle, 0 when absent. */
static void charindex(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    if (sqlite3_value_type(argv[0]) == SQLITE_NULL || sqlite3_value_type(argv[1]) == SQLITE_NULL) {
        sqlite3_result_null(ctx);
        return;
    }
    const unsigned char *needle = sqlite3_value_text(argv[0]);
    int nlen = sqlite3_value_bytes(argv[0]);
    const unsigned char *hay = sqlite3_value_text(argv[1]);
    int hlen = sqlite3_value_bytes(argv[1]);
    int start = argc > 2 ? sqlite3_value_int(argv[2]) : 1;
    if (start < 1) start = 1;
    int pos = 1;
    for (int i = 0; i + nlen <= hlen; i++) {
        if ((hay[i] & 0xC0) == 0x80) continue;
        if (pos >= start && memcmp(hay + i, needle, (size_t)nlen) == 0) {
            sqlite3_result_int(ctx, utf8_chars(hay, i) + 1);
            return;
        }
        pos++;
    }
    sqlite3_result_int(ctx, 0);
}

EXPORT int sqlite3_open_interop(const char *filename, const char *vfs, int flags, int extFuncs,
                                sqlite3 **db)
{
    int rc = sqlite3_open_v2(filename, db, flags, (vfs && *vfs) ? vfs : 0);
    if (rc == SQLITE_OK && extFuncs) {
        sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
        sqlite3_create_function(*db, "charindex", 2, SQLITE_UTF8, 0, charindex, 0, 0);
        sqlite3_create_function(*db, "charindex", 3, SQLITE_UTF8, 0, charindex, 0, 0);
    }
    return rc;
}
EXPORT int sqlite3_open16_interop(const char *filename, const char *vfs, int flags, int extFuncs,
                                  sqlite3 **db)
{
    return sqlite3_open_interop(filename, vfs, flags, extFuncs, db);
}
