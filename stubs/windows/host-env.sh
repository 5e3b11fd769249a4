# Stand-in for what a Windows host always gives the program, set up for this machine.
# Sourced (bash) by the start command (../../start); exports what the program reads:
#
#  - HKLM\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders "Common Documents"
#    (read by General and FrmMain). Mono keeps the machine registry in files: LocalMachine is
#    $MONO_REGISTRY_PATH/LocalMachine, else the folder "registry" beside Mono's config folder
#    (/etc/mono/registry), one folder per key in lower case with the values in values.xml. The
#    value is written where it is missing or names no usable folder; it points at this user's
#    documents folder (xdg-user-dir DOCUMENTS, else ~/Documents). Where the machine registry
#    cannot be written (not root), a machine registry of this user takes its place
#    (~/.mono/machine-registry, through MONO_REGISTRY_PATH).
#  - the Desktop folder, where the explorer tree starts (Mono: xdg-user-dir DESKTOP).
#  - WinDir: a folder whose Microsoft.NET/Framework/v2.0.50727 holds the framework assemblies
#    (links to Mono's own, lib/mono/4.5), counted by the splash screen's AssemblyReflector.
#  - MONO_IOMAP=all, so that paths written with backslashes find their files.

export MONO_IOMAP=all

hydrocom6_docs=$(xdg-user-dir DOCUMENTS 2>/dev/null || true)
[ -n "$hydrocom6_docs" ] && [ "$hydrocom6_docs" != "$HOME" ] || hydrocom6_docs=$HOME/Documents
mkdir -p "$hydrocom6_docs" "$(xdg-user-dir DESKTOP 2>/dev/null || echo "$HOME/Desktop")"

# Common Documents in Mono's machine registry
hydrocom6_shell_folders() {
  local store=$1 key values current
  key="$store/LocalMachine/software/microsoft/windows/currentversion/explorer/shell folders"
  values="$key/values.xml"
  current=$({ tr '\n' ' ' < "$values" || true; } 2>/dev/null |
    sed -n 's/.*<value name="Common Documents"[^>]*>\([^<]*\)<\/value>.*/\1/p' |
    sed 's/&lt;/</g; s/&gt;/>/g; s/&quot;/"/g; s/&apos;/'"'"'/g; s/&amp;/\&/g')
  [ -n "$current" ] && mkdir -p "$current" 2>/dev/null && [ -w "$current" ] && return 0
  mkdir -p "$key" 2>/dev/null && [ -w "$key" ] && { [ ! -e "$values" ] || [ -w "$values" ]; } || return 1
  local escaped entry
  escaped=$(printf '%s' "$hydrocom6_docs" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g; s/"/\&quot;/g')
  entry="<value name=\"Common Documents\" type=\"string\">$escaped</value>"
  if [ -s "$values" ]; then
    ENTRY=$entry perl -0pi -e 's/<value name="Common Documents"[^>]*>[^<]*<\/value>\s*//; s/<\/values>/$ENV{ENTRY}\n<\/values>/' "$values"
  else
    printf '<values>\n%s\n</values>\n' "$entry" > "$values"
  fi
}
hydrocom6_shell_folders "${MONO_REGISTRY_PATH:-/etc/mono/registry}" || {
  export MONO_REGISTRY_PATH=$HOME/.mono/machine-registry
  hydrocom6_shell_folders "$MONO_REGISTRY_PATH"
}

# WinDir with the framework folder
if [ ! -d "${WinDir:-}/Microsoft.NET/Framework/v2.0.50727" ]; then
  export WinDir="${XDG_DATA_HOME:-$HOME/.local/share}/Hydrocom6/Windows"
  hydrocom6_fw="$WinDir/Microsoft.NET/Framework/v2.0.50727"
  mkdir -p "$hydrocom6_fw"
  ln -sf "$(readlink -f "$(dirname "$(readlink -f "$(command -v mono)")")/../lib/mono/4.5")"/*.dll "$hydrocom6_fw/"
fi
