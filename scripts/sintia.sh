# Sourced by test.sh and start.sh: starts the SINTIA stand-in (stubs/Sintia) unless one is
# already listening, waits for its port, and stops it again when the calling script ends.
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
    (cd stubs/Sintia/bin/Debug/net48 && exec mono Sintia.exe) &
    SINTIA_PID=$!
    trap 'kill $SINTIA_PID 2>/dev/null' EXIT
    for i in $(seq 100); do
        (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break
        sleep 0.2
    done
fi
