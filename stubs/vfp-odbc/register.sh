# A small replacement for the Visual FoxPro ODBC driver, written for LandMgr's two statements.
# Source it:  . stubs/vfp-odbc/register.sh
# It builds libvfpodbc.so, writes odbcinst.ini next to it registering
# [Microsoft Visual FoxPro Driver] with that absolute path, and exports ODBCSYSINI=<this folder>.
vfp_odbc_dir="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
make -s -C "$vfp_odbc_dir" libvfpodbc.so
printf '# A small replacement for the Visual FoxPro ODBC driver, written for LandMgr (made by register.sh).\n[Microsoft Visual FoxPro Driver]\nDescription=LandMgr replacement for the Visual FoxPro ODBC driver\nDriver=%s/libvfpodbc.so\n' "$vfp_odbc_dir" > "$vfp_odbc_dir/odbcinst.ini"
export ODBCSYSINI="$vfp_odbc_dir"
