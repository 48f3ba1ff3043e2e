#!/bin/sh
# Part of the SQLite.Interop stand-in (see interop.c). Reads `monodis` output of
# System.Data.SQLite.dll on stdin and writes, for the machine's architecture, one tail-jump per
# hashed entry point it imports from SQLite.Interop.dll: to the "*_interop" helper of interop.c,
# to the sqlite3 function of the same name in libsqlite3 (given as $1), or to
# interop_unsupported when libsqlite3 has no such function.
set -eu
lib=$1
defined=$(nm -D --defined-only "$lib" | awk '{print $3}')
case $(uname -m) in
  aarch64) jump='b %s' ;;
  x86_64) jump='jmp %s@PLT' ;;
  *) echo "unsupported architecture $(uname -m)" >&2; exit 1 ;;
esac
echo '.text'
grep -A1 'pinvokeimpl ("SQLite.Interop.dll" as' | grep -v '^--' | paste - - |
sed -E 's/.*as "([^"]+)".* ([A-Za-z0-9_]+) \(.*/\1 \2/' | sort -u -k1,1 |
while read -r hashed name; do
  case $name in
    *_interop|interop_*) target=$name ;;
    sqlite3_bind_uint) target=sqlite3_bind_int ;;
    sqlite3_bind_uint64) target=sqlite3_bind_int64 ;;
    sqlite3_config_*) target=sqlite3_config ;;
    sqlite3_db_config_*) target=sqlite3_db_config ;;
    sqlite3_db_filename_bytes) target=sqlite3_db_filename ;;
    *) target=$name ;;
  esac
  case $target in
    *_interop|interop_*) ;;
    *) echo "$defined" | grep -qx "$target" || target=interop_unsupported ;;
  esac
  printf '.globl %s\n.type %s, %%function\n%s:\n\t' "$hashed" "$hashed" "$hashed"
  printf "$jump\n" "$target"
done
