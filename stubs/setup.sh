# Sets up the stand-ins for the Windows hosts in the calling shell: source it (". stubs/setup.sh").
# - user32.dll (Windows desktop): builds user32/libuser32.so and puts its folder on LD_LIBRARY_PATH,
#   where Mono finds it for [DllImport("user32.dll")].
# - the desktop's registry key HKCU\Control Panel\Desktop: created with the values Windows has in
#   Mono's registry under $HOME/.mono/registry, since OpenSubKey returns null for a missing key.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
[ "$stubs/user32/libuser32.so" -nt "$stubs/user32/user32.c" ] ||
  gcc -shared -fPIC -Wall -o "$stubs/user32/libuser32.so" "$stubs/user32/user32.c" || return 1
export LD_LIBRARY_PATH="$stubs/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
desktop="$HOME/.mono/registry/CurrentUser/control panel/desktop"
if [ ! -f "$desktop/values.xml" ]; then
  mkdir -p "$desktop"
  cat >"$desktop/values.xml" <<'XML'
<values>
<value name="Wallpaper" type="string"></value>
<value name="WallpaperStyle" type="string">0</value>
<value name="TileWallpaper" type="string">0</value>
</values>
XML
fi
