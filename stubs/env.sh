# Puts the stand-ins of this folder in place of Windows for the current shell (source it: `. stubs/env.sh`).
# It builds win32input.c into bin/user32.dll and bin/kernel32.dll, puts bin/ on LD_LIBRARY_PATH and this
# folder (netsh, powershell, xdg-open) first on PATH, and names the files the stand-ins record into.
stubs_dir=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
mkdir -p "$stubs_dir/bin"
gcc -shared -fPIC -O2 -o "$stubs_dir/bin/user32.dll" "$stubs_dir/win32input.c" || return 1
cp "$stubs_dir/bin/user32.dll" "$stubs_dir/bin/kernel32.dll"
export PATH="$stubs_dir:$PATH"
export LD_LIBRARY_PATH="$stubs_dir/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export STUB_INPUT_LOG="${STUB_INPUT_LOG:-$stubs_dir/bin/input.log}"
export STUB_OPEN_LOG="${STUB_OPEN_LOG:-$stubs_dir/bin/open.log}"
export STUB_NETSH_DIR="${STUB_NETSH_DIR:-$stubs_dir/bin/netsh}"
export STUB_POWERSHELL_LOG="${STUB_POWERSHELL_LOG:-$stubs_dir/bin/tasks.log}"
