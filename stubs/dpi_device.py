#!/usr/bin/env python3
"""Stand-in for the DPI LED display/clock device (not the real firmware).

It opens a pseudo-terminal, links /dev/ttyUSB-COM1 to it (a name Mono lists and that holds
"COM"), keeps its own end of the line open, and serves the three protocols of DPIConfigurator,
told apart by their first byte:
  0x02  direct mode: HDLC frames (length, payload, CRC-16/MODBUS; 0x02/0x03/0x7D escaped)
  '#'   DWA line commands ("#DWA", code, address, data, XOR byte), each acknowledged by NEXT?
  0x10  bootloader frames (code, length, data, CRC-16/MODBUS), answered with 0x11 frames
It answers from the state it keeps (config, texts, clock, service mode, screen, firmware image)
and prints one log line per request. Mono also needs stubs/ptyserial.so (LD_PRELOAD) to open it.
"""
import argparse
import datetime
import os
import select
import signal
import struct
import sys
import time
import tty

CONFIG_SIZE = 125          # Structures.BasicConfig
TEXT_SIZE = 37             # Structures.Text
TEXT_SLOTS = 10
DATETIME_FORMAT = '<HBBBBBB'

# Configuration.MSG
PING, GET_BASIC_CONF, SET_BASIC_CONFIG, GET_DATETIME, SET_DATETIME = 0x01, 0x02, 0x03, 0x04, 0x05
SET_IN_SERVICE_MODE, EXIT_FROM_SERVICE_MODE, RESET_CMD, ERASE_TEXTS = 0x06, 0x07, 0x08, 0x09
SET_TEXT_MSG, READ_TEXTS, WRITE_DISPLAY_BUFFER = 0x0A, 0x0B, 0x0C
ANSWER = 0x80
SERVICE_MODE_ANS, SET_DATETIME_ANS_SYNC = 0x86, 0x95

# LineCommands: code -> (name, length without the check byte)
LINE_COMMANDS = {1: ('ENTER_PROG', 6), 2: ('LEAVE_PROG', 6), 3: ('PROG_DATA', 15),
                 4: ('SET_DATETIME', 15), 5: ('ERASE_TEXTS', 6), 6: ('SET_TEXT', 15),
                 7: ('SET_SERVICE_MODE_ON', 6), 8: ('SET_SERVICE_MODE_OFF', 6), 9: ('RESTART', 6)}

FLASH_START = 0x08003000


def crc16(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def log(text):
    print(text, flush=True)


def decode_text(raw):
    number, kind, brightness, mode, speed = raw[:5]
    text = raw[5:TEXT_SIZE].split(b'\0')[0].decode('ascii', 'replace')
    return number, 'ALARM' if kind == 0 else 'INFO', mode, speed, brightness, text


def describe_config(c):
    flags = c[10]
    months = ' '.join('%02d:%02d/%d-%02d:%02d/%d' % tuple(c[13 + m * 6:19 + m * 6]) for m in range(12))
    return ('addr=%d blink=%d blinks=%d time=%d date=%d error=%d temp=%d alarm_font=%d info_font=%d '
            'buzzer=%d photo=%d gps=%d timezone=%d battery_mode=%d months=%s'
            % (c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], flags & 1, (flags >> 1) & 1,
               c[11], c[12], months))


class Device:
    def __init__(self, args):
        self.args = args
        self.config = bytearray(CONFIG_SIZE)
        self.config[0] = 1
        self.texts = {}                 # number -> 37 bytes of Structures.Text
        self.clock_offset = datetime.timedelta()
        self.service_mode = 0
        self.prog_mode = False
        self.line_config = bytearray(128)
        self.line_parts = set()
        self.line_text = bytearray(48)
        self.base = FLASH_START
        self.image = bytearray()
        self.buffer = bytearray()

    # ---- line ----
    def write(self, data):
        os.write(self.fd, data)

    def feed(self, data):
        self.buffer += data
        while self.buffer:
            first = self.buffer[0]
            if first == 0x02:
                used = self.hdlc()
            elif first == 0x23:
                used = self.dwa()
            elif first == 0x10:
                used = self.bootloader()
            else:
                log('noise byte 0x%02X dropped' % first)
                used = 1
            if used == 0:
                return
            del self.buffer[:used]

    # ---- direct mode (HDLC) ----
    def hdlc(self):
        end = self.buffer.find(0x03)
        if end < 0:
            return 0
        body, escape = bytearray(), False
        for byte in self.buffer[1:end]:
            if escape:
                body.append(byte ^ 0x20)
                escape = False
            elif byte == 0x7D:
                escape = True
            else:
                body.append(byte)
        length = body[0] | body[1] << 8 if len(body) >= 4 else -1
        if length != len(body) - 4 or crc16(body[:-2]) != (body[-2] | body[-1] << 8):
            log('HDLC frame refused: bad length or CRC')
        elif length > 0:
            self.request(bytes(body[2:-2]))
        return end + 1

    def answer(self, payload):
        body = bytearray(struct.pack('<H', len(payload))) + payload
        body += struct.pack('<H', crc16(body))
        frame = bytearray([0x02])
        for byte in body:
            frame += bytes([0x7D, byte ^ 0x20]) if byte in (0x02, 0x03, 0x7D) else bytes([byte])
        self.write(bytes(frame + b'\x03'))

    def now(self):
        return datetime.datetime.utcnow() + self.clock_offset

    def request(self, msg):
        code, data = msg[0], msg[1:]
        if code == PING:
            log('PING -> PONG firmware=%s hardware=%s' % (self.args.firmware, self.args.hardware))
            self.answer(bytes([PING | ANSWER]) + version(self.args.firmware) + version(self.args.hardware))
        elif code == GET_BASIC_CONF:
            log('GET_BASIC_CONF ' + describe_config(self.config))
            self.answer(bytes([GET_BASIC_CONF | ANSWER]) + self.config)
        elif code == SET_BASIC_CONFIG:
            self.config[:] = data[:CONFIG_SIZE].ljust(CONFIG_SIZE, b'\0')
            log('SET_BASIC_CONFIG ' + describe_config(self.config))
            self.answer(bytes([SET_BASIC_CONFIG | ANSWER]))
        elif code == GET_DATETIME:
            now = self.now()
            log('GET_DATETIME %s UTC' % now.strftime('%Y-%m-%d %H:%M:%S'))
            self.answer(bytes([GET_DATETIME | ANSWER]) + pack_datetime(now))
        elif code == SET_DATETIME:
            if self.config[10] & 2:
                log('SET_DATETIME refused: GPS sync is on')
                self.answer(bytes([SET_DATETIME_ANS_SYNC]))
            else:
                self.set_clock(data)
                self.answer(bytes([SET_DATETIME | ANSWER]))
        elif code in (SET_IN_SERVICE_MODE, EXIT_FROM_SERVICE_MODE):
            self.service_mode = 1 if code == SET_IN_SERVICE_MODE else 0
            log('SERVICE_MODE %s' % ('ON' if self.service_mode else 'OFF'))
            self.answer(bytes([SERVICE_MODE_ANS, self.service_mode]))
        elif code == RESET_CMD:
            log('RESET_CMD: restarting into the bootloader')
            self.answer(bytes([RESET_CMD | ANSWER]))
        elif code == ERASE_TEXTS:
            self.texts.clear()
            log('ERASE_TEXTS')
            self.answer(bytes([ERASE_TEXTS | ANSWER]))
        elif code == SET_TEXT_MSG:
            self.store_text(data[:TEXT_SIZE])
            self.answer(bytes([SET_TEXT_MSG | ANSWER]))
        elif code == READ_TEXTS:
            slots = [self.texts[n] for n in sorted(self.texts)][:TEXT_SLOTS]
            log('READ_TEXTS %d texts' % len(slots))
            self.answer(bytes([READ_TEXTS | ANSWER]) + b''.join(slots).ljust(TEXT_SLOTS * TEXT_SIZE, b'\0'))
        elif code == WRITE_DISPLAY_BUFFER:
            screen, brightness, seconds, reply = data[:128], data[128], data[129], data[130]
            log('WRITE_DISPLAY_BUFFER brightness=%d time=%d' % (brightness, seconds))
            for row in range(16):
                bits = ''.join(format(b, '08b') for b in screen[row * 8:row * 8 + 8])
                log('  ' + bits.replace('1', '.').replace('0', '#'))
            if reply:
                self.answer(bytes([WRITE_DISPLAY_BUFFER | ANSWER]))
        else:
            log('unknown message 0x%02X' % code)

    def store_text(self, raw):
        self.texts[raw[0]] = bytes(raw)
        log('TEXT number=%d type=%s mode=%d speed=%d brightness=%d text=%r' % decode_text(raw))

    def set_clock(self, raw):
        year, month, day, _, hour, minute, sec = struct.unpack(DATETIME_FORMAT, bytes(raw[:8]))
        when = datetime.datetime(year, month, day, hour, minute, sec)
        self.clock_offset = when - datetime.datetime.utcnow()
        log('SET_DATETIME %s UTC' % when.strftime('%Y-%m-%d %H:%M:%S'))

    # ---- DWA line ----
    def dwa(self):
        if len(self.buffer) < 5:
            return 0
        if self.buffer[:4] != b'#DWA' or self.buffer[4] not in LINE_COMMANDS:
            return 1
        name, length = LINE_COMMANDS[self.buffer[4]]
        if len(self.buffer) < length + 1:
            return 0
        cmd = self.buffer[:length + 1]
        check = 0
        for byte in cmd:
            check ^= byte
        address = cmd[5]
        if check != 0:
            log('line %s refused: bad check byte' % name)
        elif address not in (0, self.config[0]):
            log('line %s for address %d: not this device (%d)' % (name, address, self.config[0]))
        elif name not in ('ENTER_PROG', 'LEAVE_PROG') and not self.prog_mode:
            log('line %s ignored: not in programming mode' % name)
        else:
            self.line(name, cmd)
            self.write(b'NEXT?')
        return length + 1

    def line(self, name, cmd):
        if name == 'ENTER_PROG':
            self.prog_mode = True
            self.line_config = bytearray(self.config.ljust(128, b'\0'))
            self.line_parts = set()
            log('line ENTER_PROG')
        elif name == 'LEAVE_PROG':
            # The config is taken only when every part of it came.
            if self.line_parts == set(range(len(self.line_config) // 8)):
                self.config[:] = self.line_config[:CONFIG_SIZE]
                self.line_parts = set()
                log('line config stored ' + describe_config(self.config))
            self.prog_mode = False
            log('line LEAVE_PROG')
        elif name == 'PROG_DATA':
            part = cmd[6]
            self.line_config[part * 8:part * 8 + 8] = cmd[7:15]
            self.line_parts.add(part)
            log('line PROG_DATA part %d' % part)
        elif name == 'ERASE_TEXTS':
            self.texts.clear()
            log('line ERASE_TEXTS')
        elif name == 'SET_TEXT':
            part = cmd[6]
            self.line_text[part * 8:part * 8 + 8] = cmd[7:15]
            log('line SET_TEXT part %d' % part)
            if part == 5:
                self.store_text(self.line_text[:TEXT_SIZE])
        elif name == 'SET_DATETIME':
            self.set_clock(cmd[6:14])
        elif name in ('SET_SERVICE_MODE_ON', 'SET_SERVICE_MODE_OFF'):
            self.service_mode = 1 if name.endswith('ON') else 0
            log('line SERVICE_MODE %s' % ('ON' if self.service_mode else 'OFF'))
        elif name == 'RESTART':
            log('line RESTART')

    # ---- bootloader ----
    def bootloader(self):
        if len(self.buffer) < 3:
            return 0
        total = 3 + self.buffer[2] + 2
        if len(self.buffer) < total:
            return 0
        frame = bytes(self.buffer[:total])
        if crc16(frame[:-2]) != struct.unpack('<H', frame[-2:])[0]:
            log('bootloader frame refused: bad CRC')
            return total
        sub = frame[1]
        if sub == 0x01:
            self.base = struct.unpack('<I', frame[3:7])[0]
            self.image = bytearray()
            log('bootloader PROGRAMMING_START at 0x%08X: erasing flash' % self.base)
            for step in range(1, 5):
                self.boot_answer(0x55, bytes([4, step]))
                time.sleep(0.04)
            self.boot_answer(0x01)
        elif sub == 0x02:
            address = struct.unpack('<I', frame[4:8])[0]
            data = frame[8:-2]
            offset = address - self.base
            if not 0 <= offset <= len(self.image):
                log('bootloader PROGRAM_WORD refused: address 0x%08X out of order' % address)
                return total
            self.image[offset:offset + len(data)] = data
            log('bootloader PROGRAM_WORD 0x%08X %d bytes' % (address, len(data)))
            self.boot_answer(0x02)
        elif sub == 0x03:
            with open(self.args.image, 'wb') as out:
                out.write(self.image)
            log('bootloader PROGRAMMING_END image %d bytes crc16=0x%04X written to %s'
                % (len(self.image), crc16(self.image), self.args.image))
            self.boot_answer(0x03)
        return total

    def boot_answer(self, code, data=b''):
        frame = bytes([0x11, code, len(data)]) + data
        self.write(frame + struct.pack('<H', crc16(frame)))
        # FirmwareManager drops what follows a frame in its buffer, so frames go one by one.
        time.sleep(0.02)


def version(text):
    return text.encode('ascii')[:16].ljust(16, b'\0')


def pack_datetime(when):
    return struct.pack(DATETIME_FORMAT, when.year, when.month, when.day, (when.weekday() + 1) % 7,
                       when.hour, when.minute, when.second)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--link', default='/dev/ttyUSB-COM1', help='port name given to the pty')
    parser.add_argument('--firmware', default='FW 2.01', help='firmware version reported by PONG')
    parser.add_argument('--hardware', default='DPI-64x16 rev.B', help='hardware version reported by PONG')
    parser.add_argument('--image', default='dpi_firmware.bin', help='file the received firmware image goes to')
    args = parser.parse_args()

    device = Device(args)
    device.fd, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.unlink(args.link)
    os.symlink(os.ttyname(slave), args.link)

    def stop(*_):
        if os.path.realpath(args.link) == os.ttyname(slave):
            os.unlink(args.link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    log('DPI device stand-in on %s (%s)' % (args.link, os.ttyname(slave)))
    while True:
        select.select([device.fd], [], [])
        device.feed(os.read(device.fd, 4096))


if __name__ == '__main__':
    main()
