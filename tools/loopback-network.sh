#!/usr/bin/env bash
# Runs a command (the program, or its tests) in a network namespace of its own: loopback up and
# one network link up with a default route, but no address besides 127.0.0.1. So the program
# finds a network, and Dns.GetHostAddresses(Dns.GetHostName()) gives 127.0.0.1 under Mono: the
# scan socket listens on loopback, where tests and tries talk to it. Needs root (unshare, ip).
set -e
if [ -z "${IN_LOOPBACK_NETWORK:-}" ]; then
  exec env IN_LOOPBACK_NETWORK=1 unshare --net --mount bash "$0" "$@"
fi
mount -t sysfs sysfs /sys
ip link set lo up
ip link add veth0 type veth peer name veth1
ip link set veth0 up
ip link set veth1 up
ip route add default via 169.254.0.1 dev veth0 onlink
exec "$@"
