#!/bin/bash
# Stand-in for a GPS device plugged in as a removable drive (and its SD card), as the program
# sees one off Windows: a folder under /Volumes, reported as USB and ejectable by stubs/bin/diskutil.
#
#   stubs/device.sh plug [NAME] [--type TND|RVND|RMC|HD100] [--sd]   lays out /Volumes/NAME
#   stubs/device.sh unplug NAME                                      removes it (and its card)
#   stubs/device.sh restart NAME                                     restarts it (after an install)
#
# NAME defaults to the type (TND by default). An RMC device always gets its SD card
# /Volumes/NAME_SD (its maps and RM folder live there); --sd adds an empty card to other types.
# Plugging again lays the device out afresh with the same ids: they come from the type and NAME.
# Restarting keeps its files: the device then reports the version its navigation program names
# ("stand-in navigation program VERSION") as SWVER, and its volume goes away and comes back.
#
# Device volume (README "Device layout"):
#   NaviInfo | RVNDInfo | RMCInfo   ID file (Key=Value): DID, USN, UUID, DSN, SerialNumber,
#                                   ProductID, VendorID, SWVER, FirstUseDate, FirstUseLocation;
#                                   HD100 also KERNEL, VNC, SSIDPASS
#   Navi/Bin/navi.exe, OSVer.ini, User.ini   navigation program, OS version, device settings
#   Navi/User/                      navigation user data
#   NaviMaps/INCREMENTAL.SDL, NaviMaps/<MapDataVersionFile>   maps (on the card for RMC)
#   RM/                             user data (on the card for RMC):
#     Truck.db   table logs, read by DownloadSMBUtil.ProcessSMB (by column position):
#                  day INTEGER            days; the date is 0001-01-01 plus (day - 3) days
#                  state TEXT             state or province
#                  distance INTEGER       non-toll distance, metres
#                  toll_distance INTEGER  toll distance, metres
#                  loaded INTEGER         1 loaded, 0 empty
#     Fuel.db    table fuel, the fuel logs FuelExporter hands to DownloadFuelUtil.ProcessFuel:
#                  day INTEGER            days, counted as in logs.day
#                  state TEXT             state or province of the purchase
#                  odometer INTEGER       odometer reading, metres
#                  litres REAL            fuel bought, litres
#                  cost REAL              amount paid
#     <DrariNo>  table drarino, the driver feedback FormDrariNoNew1 reads (its own schema)
#     navi.log   device log (Synchronizer.BackUpDeviceLogs copies RM/*.log)
set -eu

VOLUMES=${PRITEVIK_VOLUMES:-/Volumes}
ROOT=$(cd "$(dirname "$0")/.." && pwd)

usage()
{
    echo "usage: $0 plug [NAME] [--type TND|RVND|RMC|HD100] [--sd] | $0 unplug NAME | $0 restart NAME" >&2
    exit 2
}

# setting NAME DEFAULT: the program's setting from install/PriteVik.exe.config, else DEFAULT
setting()
{
    local value=""
    if [ -f "$ROOT/install/PriteVik.exe.config" ]; then
        value=$(awk -v name="$1" 'index($0, "<setting name=\"" name "\"") { getline; gsub(/.*<value>|<\/value>.*/, ""); print; exit }' "$ROOT/install/PriteVik.exe.config")
    fi
    echo "${value:-$2}"
}

check_name()
{
    case "$1" in
        ""|.|..|*/*) echo "bad volume name: '$1'" >&2; exit 2 ;;
    esac
}

# A volume comes and goes in one step, as a mounted drive does: it is laid out in a temporary
# folder and moved in (and moved out before it is removed), so the program's watch on /Volumes
# never sees a half-made device (when $TMPDIR or /tmp is on the same filesystem as /Volumes).
unplug()
{
    local gone volume
    check_name "$1"
    gone=$(mktemp -d "${TMPDIR:-/tmp}/pritevik-unplug.XXXXXX")
    for volume in "$VOLUMES/$1" "$VOLUMES/$1_SD"; do
        [ ! -e "$volume" ] || mv "$volume" "$gone/"
    done
    rm -rf "$gone"
}

# maps DIR: the maps folder with the incremental map file and the map data version file
maps()
{
    mkdir -p "$1"
    printf 'SDL incremental map data 2024.03\n' > "$1/INCREMENTAL.SDL"
    printf '2024.03\n' > "$1/$(setting MapDataVersionFile MapDataVersion.txt)"
}

# userdata DIR: the RM folder with Truck.db, Fuel.db, the DrariNo database and a log
userdata()
{
    local dir=$1 day="CAST(julianday(%s) - julianday('0001-01-01') + 3 AS INTEGER)"
    mkdir -p "$dir"
    sqlite3 "$dir/Truck.db" <<SQL
CREATE TABLE logs (day INTEGER, state TEXT, distance INTEGER, toll_distance INTEGER, loaded INTEGER);
INSERT INTO logs VALUES ($(printf "$day" "'2024-03-04'"), 'OH', 120701, 16093, 1);
INSERT INTO logs VALUES ($(printf "$day" "'2024-03-04'"), 'IN', 80467, 0, 1);
INSERT INTO logs VALUES ($(printf "$day" "'2024-03-05'"), 'IL', 160934, 32187, 0);
INSERT INTO logs VALUES ($(printf "$day" "'2024-03-06'"), 'ON', 45000, 12000, 1);
SQL
    sqlite3 "$dir/Fuel.db" <<SQL
CREATE TABLE fuel (day INTEGER, state TEXT, odometer INTEGER, litres REAL, cost REAL);
INSERT INTO fuel VALUES ($(printf "$day" "'2024-03-04'"), 'OH', 254310000, 378.5, 412.57);
INSERT INTO fuel VALUES ($(printf "$day" "'2024-03-05'"), 'IL', 254650000, 302.8, 337.62);
INSERT INTO fuel VALUES ($(printf "$day" "'2024-03-06'"), 'ON', 254810000, 250.0, 402.25);
SQL
    sqlite3 "$dir/$(setting DrariNo DrariNo.DB)" <<SQL
CREATE Table drarino (ID INTEGER PRIMARY KEY AUTOINCREMENT, EntityID INTEGER, Latitude DOUBLE, Longitude DOUBLE, Location VARCHAR(128), Title VARCHAR(128), EntryDate VARCHAR(20), TndVersion VARCHAR(32), DockVersion VARCHAR(32), MapDataVersion VARCHAR(32), Comments VARCHAR(2000), IncrementalVersion VARCHAR(50));
INSERT INTO drarino (EntityID, Latitude, Longitude, Location, Title, EntryDate, TndVersion, DockVersion, MapDataVersion, Comments, IncrementalVersion)
VALUES (0, 39.9612, -82.9988, 'I-70 exit 100, Columbus OH', 'Road closed', '2024-03-04 09:15:00', '$SWVER', '1.0.0.0', '2024.03', 'Ramp closed for construction.', NULL);
INSERT INTO drarino (EntityID, Latitude, Longitude, Location, Title, EntryDate, TndVersion, DockVersion, MapDataVersion, Comments, IncrementalVersion)
VALUES (0, 41.8781, -87.6298, 'W Roosevelt Rd, Chicago IL', 'Wrong speed limit', '2024-03-05 02:40:00', '$SWVER', '1.0.0.0', '2024.03', 'Limit is 30 mph, map shows 45.', NULL);
INSERT INTO drarino (EntityID, Latitude, Longitude, Location, Title, EntryDate, TndVersion, DockVersion, MapDataVersion, Comments, IncrementalVersion)
VALUES (0, 43.6532, -79.3832, 'Toronto ON', 'Other', '2024-03-06 11:05:00', '$SWVER', '1.0.0.0', '2024.03', 'Truck stop on Front St is gone.', NULL);
SQL
    printf '2024-03-04 09:00:00 navi started\n2024-03-06 17:30:00 navi stopped\n' > "$dir/navi.log"
}

plug()
{
    local name="" type=TND sd=0 id product dev card n stage
    while [ $# -gt 0 ]; do
        case "$1" in
            --type) [ $# -ge 2 ] || usage; type=$2; shift ;;
            --sd) sd=1 ;;
            -*) usage ;;
            *) [ -z "$name" ] || usage; name=$1 ;;
        esac
        shift
    done
    case "$type" in
        TND) id=NaviInfo; product=7A01 ;;
        RVND) id=RVNDInfo; product=7A02 ;;
        RMC) id=RMCInfo; product=7A07; sd=1 ;;
        HD100) id=NaviInfo; product=7A10 ;;
        *) usage ;;
    esac
    name=${name:-$type}
    check_name "$name"
    command -v sqlite3 >/dev/null || { echo "sqlite3 is needed (apt-get install sqlite3)" >&2; exit 1; }
    unplug "$name"

    n=$(printf '%06d' $(( $(printf '%s/%s' "$type" "$name" | cksum | cut -d' ' -f1) % 1000000 )))
    SWVER=4.2.1
    stage=$(mktemp -d "${TMPDIR:-/tmp}/pritevik-plug.XXXXXX")
    dev=$stage/$name
    card=$stage/${name}_SD
    mkdir -p "$dev/Navi/Bin" "$dev/Navi/User"
    {
        echo "DID=$type-$n"
        echo "USN=U$n"
        echo "UUID=5f0c6d1e-0000-4000-8000-000000$n"
        echo "DSN=D$n"
        echo "SerialNumber=$n"
        echo "ProductID=$product"
        echo "VendorID=045E"
        echo "SWVER=$SWVER"
        if [ "$type" = HD100 ]; then
            echo "KERNEL=2.1.4"
            echo "VNC=1.0.2"
            echo "SSIDPASS=$n${n: -4}"
        fi
        echo "FirstUseDate=2023-05-17"
        echo "FirstUseLocation=Columbus, OH"
    } > "$dev/$id"
    printf 'stand-in navigation program %s\n' "$SWVER" > "$dev/Navi/Bin/navi.exe"
    printf '<Version>2.1.4</Version>\n' > "$dev/Navi/Bin/OSVer.ini"
    printf 'vendor=001\nproduct=01\nSystemUnits=0\n' > "$dev/Navi/Bin/User.ini"
    printf 'Home=39.9612,-82.9988\n' > "$dev/Navi/User/Favorites.txt"
    if [ "$type" = RMC ]; then
        maps "$card/NaviMaps"
        userdata "$card/RM"
    else
        maps "$dev/NaviMaps"
        userdata "$dev/RM"
        [ "$sd" = 0 ] || mkdir -p "$card/NaviMaps"
    fi
    mkdir -p "$VOLUMES"
    [ "$sd" = 0 ] || mv "$card" "$VOLUMES/"
    mv "$dev" "$VOLUMES/"
    rmdir "$stage"
    echo "plugged $type device $type-$n at $VOLUMES/$name/"
    [ "$sd" = 0 ] || echo "with its SD card at $VOLUMES/${name}_SD/"
}

restart()
{
    local dev=$VOLUMES/$1 version id stage
    check_name "$1"
    [ -d "$dev" ] || { echo "no device at $dev" >&2; exit 1; }
    version=$(sed -n '1s/^stand-in navigation program //p' "$dev/Navi/Bin/navi.exe" 2>/dev/null)
    for id in NaviInfo RVNDInfo RMCInfo; do
        [ -f "$dev/$id" ] && [ -n "$version" ] && sed -i "s/^SWVER=.*/SWVER=$version/" "$dev/$id"
    done
    stage=$(mktemp -d "${TMPDIR:-/tmp}/pritevik-plug.XXXXXX")
    mv "$dev" "$stage/"
    sleep 3
    mv "$stage/$1" "$VOLUMES/"
    rmdir "$stage"
    echo "restarted device at $dev/ with software version ${version:-unchanged}"
}

case "${1:-}" in
    plug) shift; plug "$@" ;;
    unplug) [ $# -eq 2 ] || usage; unplug "$2" ;;
    restart) [ $# -eq 2 ] || usage; restart "$2" ;;
    *) usage ;;
esac
