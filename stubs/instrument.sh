#!/bin/sh
# Stand-in for the instrument, which cannot be had here. Makes a pty at the path it is given
# (socat) and writes one frame each 100 ms of an RC low-pass with the given cut-off in kHz, the
# generator sweeping 0.1 to 100 kHz in 100 log steps, over and over. A frame is one line of
# comma-separated numbers: index 0 frequency in kHz, 2 phase lag in degrees, 3 chB and 8 chA
# peak-to-peak, 16 chB and 24 chA RMS, the rest 0.
# Usage: stubs/instrument.sh /tmp/ttyV0 2
if [ "$1" = --frames ]; then
    exec awk -v fc="$2" 'BEGIN {
        for (;;) for (i = 0; i < 100; i++) {
            f = 0.1 * 1000 ^ (i / 99); g = 1 / sqrt(1 + (f / fc) ^ 2)
            for (k = 1; k < 25; k++) v[k] = 0
            v[2] = atan2(f, fc) * 45 / atan2(1, 1); v[3] = 2 * g; v[8] = 2; v[16] = g / sqrt(2); v[24] = 1 / sqrt(2)
            line = f; for (k = 1; k < 25; k++) line = line "," v[k]
            print line; fflush(); system("sleep 0.1")
        }
    }'
fi
exec socat PTY,link="$1",raw,echo=0 EXEC:"$0 --frames $2"
