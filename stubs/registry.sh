#!/usr/bin/env bash
# Stand-in for the registry values that the installers and Windows write, put into Mono's
# registry: the certificate tool's InstallDirectory (InstallDirectory/ beside this script), this
# machine's ComputerName, and SDKServiceMachine, which points the custom data manager at the
# Operations Manager SDK stand-in on this machine.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)

# value FOLDER NAME VALUE: writes a key's only value, as Mono keeps it.
value()
{
    mkdir -p "$1"
    printf '<values>\n<value name="%s" type="string">%s</value>\n</values>\n' "$2" "$3" > "$1/values.xml"
}

machine=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine
value "$machine/software/mellador/ixvevo server management packs for operations manager 2007" InstallDirectory "$stubs/InstallDirectory/"
value "$machine/system/currentcontrolset/control/computername/computername" ComputerName "$(hostname)"
value "$HOME/.mono/registry/CurrentUser/software/microsoft/microsoft operations manager/3.0/user settings" SDKServiceMachine localhost

# Mono starts openssl.exe in the tool folder's name with its trailing backslash kept; this link by
# that name lets it start there.
ln -sfn 'IXVEVO SMH Certificate Tool' "$stubs/InstallDirectory/Tools/Integrity/IXVEVO SMH Certificate Tool\\"
