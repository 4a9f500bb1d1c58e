/* SQLite.Interop.dll, the native part of System.Data.SQLite 1.0.115.5 (Stub.System.Data.SQLite.Core.NetStandard),
   for machines its package ships none for (Linux other than x86_64): built over the system's libsqlite3.
   Build: gcc -shared -fPIC -O2 -o bin/SQLite.Interop.dll interop.c -lsqlite3
   The provider imports every function under a hashed name; FWD(name, fn) exports name as fn (a GNU ifunc,
   resolved when the runtime looks the name up). Not here: the *_interop functions that read SQLite's private
   structures (sqlite3_table_cursor, cursor_rowid, index_column_info, context_collseq, context_collcompare:
   CommandBehavior.KeyInfo readers and collation-aware SQLiteFunctions), the extension functions but two, sqlite3_key/rekey,
   disposable modules and the win32 calls. */
#define SQLITE_ENABLE_SESSION
#define SQLITE_ENABLE_PREUPDATE_HOOK
#include <sqlite3.h>
#include <string.h>

#define FWD(name, fn) \
  static void *name##_fn(void) { return (void *)fn; } \
  void name(void) __attribute__((ifunc(#name "_fn")));

static const char *len8(const char *p, int *len) { *len = p ? (int)strlen(p) : 0; return p; }

static const void *len16(const void *p, int *len)
{
  int n = 0;
  if (p) while (((const unsigned short *)p)[n]) n++;
  *len = 2 * n;
  return p;
}

static const char *interop_libversion(void) { return "1.0.115.5"; }

/* Of the provider's extension functions, those its EF6 SQL uses: last_rows_affected() after an update,
   CHARINDEX(pattern, text[, start]) for IndexOf/Contains: where pattern first stands in text from character
   start on, counted in characters from 1; 0 when nowhere. */
static void last_rows_affected(sqlite3_context *c, int argc, sqlite3_value **argv)
{
  sqlite3_result_int(c, sqlite3_changes(sqlite3_context_db_handle(c)));
}

static int chars(const char *s, const char *end)
{
  int n = 0;
  for (; s < end; s++) n += (*s & 0xC0) != 0x80;
  return n;
}

static void charindex(sqlite3_context *c, int argc, sqlite3_value **argv)
{
  const char *p = (const char *)sqlite3_value_text(argv[0]), *t = (const char *)sqlite3_value_text(argv[1]), *s, *f;
  int skip = argc == 3 ? sqlite3_value_int(argv[2]) - 1 : 0;
  if (!p || !t) return;
  for (s = t; *s && skip > 0; s++) if ((s[1] & 0xC0) != 0x80) skip--;
  f = strstr(s, p);
  sqlite3_result_int(c, f ? chars(t, f) + 1 : 0);
}

static int sqlite3_open_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
  int rc = sqlite3_open_v2(filename, db, flags, vfs);
  if (rc != SQLITE_OK || !(extFuncs & 1)) return rc;
  sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
  sqlite3_create_function(*db, "charindex", 2, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, charindex, 0, 0);
  return sqlite3_create_function(*db, "charindex", 3, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, charindex, 0, 0);
}

static int sqlite3_open16_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
  int rc = sqlite3_open_interop(filename, vfs, flags, extFuncs, db);
  if (rc == SQLITE_OK) sqlite3_exec(*db, "PRAGMA encoding = 'UTF-16le'", 0, 0, 0);
  return rc;
}

static int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int bytes, sqlite3_stmt **stmt, const char **tail, int *len)
{
  int rc = sqlite3_prepare_v2(db, sql, bytes, stmt, tail);
  len8(*tail, len);
  return rc;
}

static int sqlite3_table_column_metadata_interop(sqlite3 *db, const char *dbName, const char *table, const char *column,
  const char **dataType, const char **collSeq, int *notNull, int *primaryKey, int *autoInc, int *dtLen, int *csLen)
{
  int rc = sqlite3_table_column_metadata(db, dbName, table, column, dataType, collSeq, notNull, primaryKey, autoInc);
  len8(rc == SQLITE_OK ? *dataType : 0, dtLen);
  len8(rc == SQLITE_OK ? *collSeq : 0, csLen);
  return rc;
}

static const char *sqlite3_errmsg_interop(sqlite3 *db, int *len) { return len8(sqlite3_errmsg(db), len); }

#define NAME(fn) \
  static const char *fn##_interop(sqlite3_stmt *s, int i, int *len) { return len8(fn(s, i), len); } \
  static const void *fn##16_interop(sqlite3_stmt *s, int i, int *len) { return len16(fn##16(s, i), len); }
NAME(sqlite3_column_database_name)
NAME(sqlite3_column_decltype)
NAME(sqlite3_column_name)
NAME(sqlite3_column_origin_name)
NAME(sqlite3_column_table_name)

static const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *s, int i, int *len)
{
  return len8(sqlite3_bind_parameter_name(s, i), len);
}

static const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *s, int i, int *len)
{
  const unsigned char *p = sqlite3_column_text(s, i);
  *len = sqlite3_column_bytes(s, i);
  return p;
}

static const void *sqlite3_column_text16_interop(sqlite3_stmt *s, int i, int *len)
{
  const void *p = sqlite3_column_text16(s, i);
  *len = sqlite3_column_bytes16(s, i);
  return p;
}

static const unsigned char *sqlite3_value_text_interop(sqlite3_value *v, int *len)
{
  const unsigned char *p = sqlite3_value_text(v);
  *len = sqlite3_value_bytes(v);
  return p;
}

static const void *sqlite3_value_text16_interop(sqlite3_value *v, int *len)
{
  const void *p = sqlite3_value_text16(v);
  *len = sqlite3_value_bytes16(v);
  return p;
}

/* The provider's *_interop functions. */
FWD(SI075258fe7332f5c9, interop_libversion)
FWD(SIab3ed5feb3c43f0c, sqlite3_sourceid)
FWD(SIc2d8715ee8c9e908, sqlite3_compileoption_get)
FWD(SIfcfad09d1b0a60ec, sqlite3_open_interop)
FWD(SId00f524badf4f5cf, sqlite3_open16_interop)
FWD(SIa1d7e21a548b910c, sqlite3_close_v2)
FWD(SIdca7c218fe9393fb, sqlite3_prepare_interop)
FWD(SIdbbe1b52f304f379, sqlite3_finalize)
FWD(SI7a4943591207dd14, sqlite3_reset)
FWD(SI6e6c544c028b2de9, sqlite3_changes)
FWD(SI7cd7250399b1ea60, sqlite3_backup_finish)
FWD(SIf8090240c1414098, sqlite3_blob_close)
FWD(SI24f5c83eaddd65e8, sqlite3_msize)
FWD(SIb391996b7b633820, sqlite3_create_function) /* its last argument, needCollSeq, left unread */
FWD(SIc8c63d94dd03040b, sqlite3_table_column_metadata_interop)
FWD(SI9bf461db9bf83c22, sqlite3_errmsg_interop)
FWD(SIa9b758d3ae2e9aea, sqlite3_bind_parameter_name_interop)
FWD(SI7da3b9691a73b4a2, sqlite3_column_database_name_interop)
FWD(SIeea5cda6d9846aa5, sqlite3_column_database_name16_interop)
FWD(SI8dd2c969f2a6a31e, sqlite3_column_decltype_interop)
FWD(SI9ea49276dcf9849f, sqlite3_column_decltype16_interop)
FWD(SI64119fb980b7e962, sqlite3_column_name_interop)
FWD(SIc5d5610a73781fac, sqlite3_column_name16_interop)
FWD(SIdeb28053ce71d5b4, sqlite3_column_origin_name_interop)
FWD(SI57335d3e329eea8d, sqlite3_column_origin_name16_interop)
FWD(SI0fe7fecb92f1b44b, sqlite3_column_table_name_interop)
FWD(SI72b05b1ad5f34d61, sqlite3_column_table_name16_interop)
FWD(SIe2cb515ade8c0235, sqlite3_column_text_interop)
FWD(SIb84ee16d149e7562, sqlite3_column_text16_interop)
FWD(SI013768ea228eaf06, sqlite3_value_text_interop)
FWD(SIa8e1a742a358dc07, sqlite3_value_text16_interop)

/* SQLite's own API. */
FWD(SI79f6c64948ab63d2, sqlite3_aggregate_context)
FWD(SI12a7c0808f3f99f2, sqlite3_aggregate_count)
FWD(SI83d1cf4976f57337, sqlite3_backup_init)
FWD(SI9cb7692f61998485, sqlite3_backup_pagecount)
FWD(SIa2a6050a8dbd3b7a, sqlite3_backup_remaining)
FWD(SI8d676d5954c732bc, sqlite3_backup_step)
FWD(SId6deafdcc0c75049, sqlite3_bind_blob)
FWD(SI5b7374ef2d63d8eb, sqlite3_bind_double)
FWD(SIde347320a2d725fa, sqlite3_bind_int)
FWD(SI46481015c7f49c68, sqlite3_bind_int64)
FWD(SIa618e7f1e95b5c32, sqlite3_bind_null)
FWD(SI31a566678d8c54ab, sqlite3_bind_parameter_count)
FWD(SIb3f045f05d2d1b0e, sqlite3_bind_parameter_index)
FWD(SI2bc16556d60ccfcd, sqlite3_bind_text)
FWD(SI462a496f3247faf2, sqlite3_bind_text16)
FWD(SIc28b5d2d1f102994, sqlite3_blob_bytes)
FWD(SI327cfc7a6b1fd1fb, sqlite3_blob_open)
FWD(SIe25e8f29ef2a78eb, sqlite3_blob_read)
FWD(SI1ae480d1861ed022, sqlite3_blob_reopen)
FWD(SI674c3bc07fc17979, sqlite3_blob_write)
FWD(SI4ceb9ee614df7639, sqlite3_busy_handler)
FWD(SI8e33e5864c547f3f, sqlite3_busy_timeout)
FWD(SIa3401e98cbad673e, sqlite3_clear_bindings)
FWD(SIbc9b0b73a965892b, sqlite3_column_blob)
FWD(SId99ac2a61d035e11, sqlite3_column_bytes)
FWD(SIf8ee6276be88ce12, sqlite3_column_count)
FWD(SIa3f7b31190ce0815, sqlite3_column_double)
FWD(SIbff6307869d58daf, sqlite3_column_int)
FWD(SIf8364af380546f2d, sqlite3_column_int64)
FWD(SI4983499b64278231, sqlite3_column_type)
FWD(SIfd52d1389825aac4, sqlite3_commit_hook)
FWD(SIc3b0ae4f7a27b7a8, sqlite3_compileoption_get)
FWD(SIa069da76968b7553, sqlite3_config)
FWD(SIf86df75514f4442f, sqlite3_create_collation)
FWD(SIf4199c70bfb81a15, sqlite3_db_config)
FWD(SI61a330d2e855b61b, sqlite3_db_filename)
FWD(SI989b06a5a9b937fe, sqlite3_db_readonly)
FWD(SIe68a75d48671c8a5, sqlite3_db_release_memory)
FWD(SI066df4a47deb7b95, sqlite3_db_status)
FWD(SIfdb97bb7d9d0d622, sqlite3_declare_vtab)
FWD(SI87a11c29fe1dc17b, sqlite3_enable_load_extension)
FWD(SI45d842f2d2322061, sqlite3_errcode)
FWD(SIdfd4d81e1791b463, sqlite3_errstr)
FWD(SIdba35b6dcb77d463, sqlite3_exec)
FWD(SI03ee1370ff2172fd, sqlite3_extended_errcode)
FWD(SI07646c0ac405baf1, sqlite3_extended_result_codes)
FWD(SIb6d52d8cb2f1045a, sqlite3_file_control)
FWD(SIfc350ae509dc2b53, sqlite3_free)
FWD(SI3d45b939740dff51, sqlite3_get_autocommit)
FWD(SI3723ba2973e3b57b, sqlite3_interrupt)
FWD(SI3f596ca698b243fc, sqlite3_last_insert_rowid)
FWD(SI32b0162a49ae8729, sqlite3_libversion)
FWD(SI00b5de0dbe05adc8, sqlite3_libversion_number)
FWD(SI0e7c9abcb195c68c, sqlite3_limit)
FWD(SIdc2e4e1ccfa9a043, sqlite3_load_extension)
FWD(SI950480ab972e108d, sqlite3_log)
FWD(SIf8a71e249d9c661f, sqlite3_malloc)
FWD(SI6e539204336d5b4b, sqlite3_malloc64)
FWD(SI919f742193b92a4b, sqlite3_memory_highwater)
FWD(SIc001296960f3e921, sqlite3_memory_used)
FWD(SI8a3a9f59ab5f24ee, sqlite3_msize)
FWD(SIae9562605f0b7c06, sqlite3_next_stmt)
FWD(SI70e4ec628dd7e188, sqlite3_overload_function)
FWD(SI0a8f1a0337a9feb7, sqlite3_progress_handler)
FWD(SI6d14611bb8b2c8bc, sqlite3_release_memory)
FWD(SIfca3960780d005fa, sqlite3_result_blob)
FWD(SI24bb313f312e2857, sqlite3_result_double)
FWD(SIca6f27da046939cc, sqlite3_result_error)
FWD(SI36e67160052f7f69, sqlite3_result_error16)
FWD(SI633e1c91fb9a8aa1, sqlite3_result_error_code)
FWD(SI943321d364f02e5d, sqlite3_result_error_nomem)
FWD(SI69d8a1d378771295, sqlite3_result_error_toobig)
FWD(SIcd6b4ac0aeff7202, sqlite3_result_int)
FWD(SI1527d54f96ad891e, sqlite3_result_int64)
FWD(SI21d24eac30bb9014, sqlite3_result_null)
FWD(SI9196a02c851acbfb, sqlite3_result_text)
FWD(SIc38599462746964c, sqlite3_result_text16)
FWD(SI23e7cf9c8e559e93, sqlite3_result_value)
FWD(SI4987aea8bdedf163, sqlite3_result_zeroblob)
FWD(SIea4313bfab0cfe57, sqlite3_rollback_hook)
FWD(SI2c7820fd77bf7594, sqlite3_set_authorizer)
FWD(SIa62692883d0c456a, sqlite3_shutdown)
FWD(SI609efcf96ea8408a, sqlite3_sourceid)
FWD(SI9c6d7cd7b7d38055, sqlite3_step)
FWD(SIb4089165600bb7f5, sqlite3_stmt_readonly)
FWD(SI824276b89178ecbe, sqlite3_trace)
FWD(SI3f8b1cdb4dc92eff, sqlite3_trace_v2)
FWD(SI546abd8b90c0f48d, sqlite3_update_hook)
FWD(SI4abff63f9a080046, sqlite3_value_blob)
FWD(SIea8388f7613ed158, sqlite3_value_bytes)
FWD(SI863e1ae0679961f5, sqlite3_value_double)
FWD(SIf356c1132676af25, sqlite3_value_int)
FWD(SIe57aa77c8884d3f9, sqlite3_value_int64)
FWD(SIa0f9dd1158cbfb0c, sqlite3_value_type)
FWD(SI979d7afd84d6f0ca, sqlite3changegroup_add)
FWD(SI150953dc62f0a879, sqlite3changegroup_add_strm)
FWD(SI12409cae6ddf2f1e, sqlite3changegroup_delete)
FWD(SI5c7fb49466251e7d, sqlite3changegroup_new)
FWD(SIc26100c97b176329, sqlite3changegroup_output)
FWD(SI50a9b553ac0b2e2a, sqlite3changegroup_output_strm)
FWD(SIcc134e65c80c0c61, sqlite3changeset_apply)
FWD(SIf8b1716e85b0e192, sqlite3changeset_apply_strm)
FWD(SI9662fa92cee70cf1, sqlite3changeset_concat)
FWD(SIec91f505db92f298, sqlite3changeset_concat_strm)
FWD(SI568a7d0a1f4d0ff4, sqlite3changeset_conflict)
FWD(SIf71b64d343ddea8b, sqlite3changeset_finalize)
FWD(SI5b2b3e8bff031a75, sqlite3changeset_fk_conflicts)
FWD(SI6cfa851319f410c1, sqlite3changeset_invert)
FWD(SI3d527d6e902c8427, sqlite3changeset_invert_strm)
FWD(SI52058dea2268cd04, sqlite3changeset_new)
FWD(SI783104ea11038afc, sqlite3changeset_next)
FWD(SIf21356bf3fa1a8ef, sqlite3changeset_old)
FWD(SI588da80b6a264802, sqlite3changeset_op)
FWD(SI9517b76a4f0b657e, sqlite3changeset_pk)
FWD(SI1bc1bc471c8cd143, sqlite3changeset_start)
FWD(SI2b5f6f3d24eb7ba3, sqlite3changeset_start_strm)
FWD(SI8162bd921f89d839, sqlite3changeset_start_v2)
FWD(SI2409c7e1eb500ce9, sqlite3changeset_start_v2_strm)
FWD(SI72621cc08869a205, sqlite3session_attach)
FWD(SIe6405dfd7b63ead9, sqlite3session_changeset)
FWD(SI88974d2e6bd51eff, sqlite3session_changeset_strm)
FWD(SIf499bb5c421377e7, sqlite3session_create)
FWD(SI6901b186cfd089f2, sqlite3session_delete)
FWD(SIecd4a7ef4a5968a1, sqlite3session_diff)
FWD(SIef12447577961bdf, sqlite3session_enable)
FWD(SI3efc17e9bbe52434, sqlite3session_indirect)
FWD(SI75fe921d50a95fe0, sqlite3session_isempty)
FWD(SI7164645d0504ae24, sqlite3session_memory_used)
FWD(SIb4e97c410be9a2cf, sqlite3session_patchset)
FWD(SIdc6920f226dceb74, sqlite3session_patchset_strm)
FWD(SI94d8f51c6c1db577, sqlite3session_table_filter)
