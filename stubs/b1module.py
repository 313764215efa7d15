#!/usr/bin/env python3
"""Stand-in for the B1 RFID module, a device that is not rebuilt here.

It answers the module's UART protocol on a pseudo-terminal, so that B1Client's own code runs
without a module: it links the terminal's device at the port path given on the command line
(such as /dev/ttyUSB9, which Mono's SerialPort.GetPortNames lists), computes every answer from
what it receives and from its command line, and removes the link when it ends. The tag that it
reads is the one given with --tag and --tag-type; it has no radio.

    b1module.py PORT [--tag UIDHEX --tag-type N] [--adc MV]
"""
import argparse
import os
import pty
import select
import signal
import struct
import sys
import time
import tty

from cryptography.hazmat.primitives.ciphers import Cipher, algorithms, modes

STX, ETX, DLE = 0x02, 0x03, 0x10
ACK, INVALID_COMMAND, INVALID_PARAMETER, PROTOCOL_ERROR = 0x00, 0x01, 0x02, 0x03
MODULE_TIMEOUT, ASYNC_PACKET, SYSTEM_START = 0x06, 0x08, 0x0A
MEMORY_SIZE = 728
FRAME_TIMEOUT = 0.1
SUPPLY_MV = 3300
DIE_CELSIUS = 25.0
# RFID command results written at 0x0000.
RFID_OK, RFID_NO_TAG, RFID_TAG_NOT_SUPPORTED = 0x00, 0x08, 0x0C
RFID_ASYNC_BIT = 0x20


class InvalidParameter(Exception):
    """A request's parameters are out of range or of the wrong size."""


def crc16(data):
    """CRC-16, polynomial 0x1021, start value 0xFFFF, not reflected."""
    crc = 0xFFFF
    for byte in data:
        crc ^= byte << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021 if crc & 0x8000 else crc << 1) & 0xFFFF
    return crc


def unpack(fmt, params):
    """Unpacks little-endian parameters that must fill exactly the format."""
    if struct.calcsize('<' + fmt) != len(params):
        raise InvalidParameter()
    return struct.unpack('<' + fmt, params)


def in_range(value, count):
    """Checks an enumerated parameter."""
    if not 0 <= value < count:
        raise InvalidParameter()


class Module:
    """The module's state and its answers to the requests."""

    def __init__(self, fd, tag, tag_type, adc_mv):
        self.fd = fd
        self.tag = tag
        self.tag_type = tag_type
        self.adc_mv = adc_mv
        self.header_b = False
        self.encrypted = False
        self.key = bytes(16)
        self.iv = bytes(16)
        self.memory = bytearray(MEMORY_SIZE)
        self.io_states = [0] * 4
        self.asleep = False
        self.rx = bytearray()
        self.frame_begun = None
        self.commands = {
            0x00: self.dummy, 0x01: self.write_memory, 0x02: self.read_memory,
            0x03: self.enter_sleep, 0x04: self.reset, 0x05: self.set_baud_rate,
            0x06: self.set_data_type, 0x07: self.set_header_type, 0x08: self.set_io_state,
            0x09: self.read_io_state, 0x0A: self.set_io_interrupt, 0x0B: self.measure_voltage,
            0x0C: self.measure_temperature, 0x0D: self.set_idac_current,
            0x0E: self.enable_comparator, 0x0F: self.dummy, 0x10: self.enable_pwm,
            0x11: self.set_iv, 0x12: self.set_key, 0x13: self.read_iv, 0x14: self.read_key,
        }

    def cipher(self):
        return Cipher(algorithms.AES(self.key), modes.CBC(self.iv))

    def send(self, status, data=b''):
        """Frames a payload in the current header and data type and writes it."""
        payload = bytes([status]) + data
        if self.encrypted:
            block = struct.pack('<H', len(payload) + 4) + payload
            block += struct.pack('<H', crc16(block))
            block += bytes(-len(block) % 16)
            encryptor = self.cipher().encryptor()
            section = encryptor.update(block) + encryptor.finalize()
        else:
            section = payload + struct.pack('<H', crc16(payload))
        if self.header_b:
            frame = bytearray([STX])
            for byte in section:
                frame += bytes([DLE, byte + 0x10]) if byte in (STX, ETX, DLE) else bytes([byte])
            frame.append(ETX)
        else:
            header = struct.pack('<BH', STX, len(section))
            frame = header + struct.pack('<H', crc16(header)) + section
        os.write(self.fd, bytes(frame))

    def take_section(self):
        """Takes the frame at the start of rx; returns its data section, b'' for a bad header,
        or None while it is not complete."""
        if self.header_b:
            end = self.rx.find(ETX)
            if end < 0:
                return None
            section, escaped = bytearray(), False
            for byte in self.rx[1:end]:
                if escaped:
                    section.append((byte - 0x10) & 0xFF)
                elif byte != DLE:
                    section.append(byte)
                escaped = byte == DLE and not escaped
            del self.rx[:end + 1]
            return bytes(section)
        if len(self.rx) < 5:
            return None
        if crc16(self.rx[:3]) != struct.unpack_from('<H', self.rx, 3)[0]:
            self.rx.clear()
            return b''
        length = struct.unpack_from('<H', self.rx, 1)[0]
        if len(self.rx) < 5 + length:
            return None
        section = bytes(self.rx[5:5 + length])
        del self.rx[:5 + length]
        return section

    def decode(self, section):
        """Returns the payload of a data section, or None where its CRC or length fails."""
        if self.encrypted:
            if not section or len(section) % 16:
                return None
            decryptor = self.cipher().decryptor()
            block = decryptor.update(section) + decryptor.finalize()
            length = struct.unpack_from('<H', block)[0]
            if not 5 <= length <= len(block):
                return None
            body, payload = block[:length], block[2:length - 2]
        else:
            if len(section) < 3:
                return None
            body, payload = section, section[:-2]
        if crc16(body[:-2]) != struct.unpack_from('<H', body, len(body) - 2)[0]:
            return None
        return payload

    def feed(self, data):
        """Takes received bytes and answers each complete frame."""
        if self.asleep:
            if 0x00 not in data:
                return
            self.asleep = False
            self.send(SYSTEM_START, b'\x00')
            return
        self.rx += data
        while True:
            start = self.rx.find(STX)
            if start < 0:
                self.rx.clear()
                self.frame_begun = None
                return
            del self.rx[:start]
            if self.frame_begun is None:
                self.frame_begun = time.monotonic()
            section = self.take_section()
            if section is None:
                return
            self.frame_begun = None
            payload = self.decode(section)
            if payload is None:
                self.send(PROTOCOL_ERROR)
                continue
            command = self.commands.get(payload[0])
            if command is None:
                self.send(INVALID_COMMAND)
                continue
            try:
                command(bytes(payload[1:]))
            except InvalidParameter:
                self.send(INVALID_PARAMETER)
            if self.asleep:
                self.rx.clear()
                return

    def check_timeout(self):
        """Drops a begun frame that has not been completed in time."""
        if self.frame_begun is not None and time.monotonic() - self.frame_begun >= FRAME_TIMEOUT:
            self.rx.clear()
            self.frame_begun = None
            self.send(MODULE_TIMEOUT)

    def dummy(self, params):
        unpack('', params)
        self.send(ACK)

    def write_memory(self, params):
        address, length = unpack('HH', params[:4])
        data = params[4:]
        end = address + length
        # Result and the tag registers are written by the module alone.
        if len(data) != length or end > MEMORY_SIZE or (length and (address == 0 or (address < 0x20 and end > 0x14))):
            raise InvalidParameter()
        self.memory[address:end] = data
        self.send(ACK)
        if address == 0x0001 and length:
            self.run_rfid_command()

    def run_rfid_command(self):
        """Runs the RFID command written at 0x0001 on the tag of the command line."""
        if self.tag is None:
            result = RFID_NO_TAG
        elif self.memory[0x0001] == 0x01:
            self.memory[0x14:0x1E] = self.tag.ljust(10, b'\x00')
            self.memory[0x1E] = self.tag_type
            self.memory[0x1F] = len(self.tag)
            result = RFID_OK
        else:
            result = RFID_TAG_NOT_SUPPORTED
        self.memory[0x0000] = result
        self.send(ASYNC_PACKET, bytes([RFID_ASYNC_BIT]))

    def read_memory(self, params):
        address, length = unpack('HH', params)
        if address + length > MEMORY_SIZE:
            raise InvalidParameter()
        self.send(ACK, bytes(self.memory[address:address + length]))

    def enter_sleep(self, params):
        unpack('', params)
        self.send(ACK)
        self.asleep = True

    def reset(self, params):
        unpack('', params)
        self.send(ACK)
        self.send(SYSTEM_START, b'\x00')

    def set_baud_rate(self, params):
        unpack('I', params)
        self.send(ACK)

    def set_data_type(self, params):
        data_type, = unpack('B', params)
        in_range(data_type, 2)
        self.send(ACK)
        self.encrypted = data_type == 1

    def set_header_type(self, params):
        header_type, = unpack('B', params)
        in_range(header_type, 2)
        self.send(ACK)
        self.header_b = header_type == 1

    def set_io_state(self, params):
        pin, state = unpack('BB', params)
        in_range(pin, 4)
        in_range(state, 4)
        self.io_states[pin] = state
        self.send(ACK)

    def read_io_state(self, params):
        pin, = unpack('B', params)
        in_range(pin, 4)
        self.send(ACK, bytes([self.io_states[pin]]))

    def set_io_interrupt(self, params):
        pin, interrupt = unpack('BB', params)
        in_range(pin, 4)
        in_range(interrupt, 4)
        self.send(ACK)

    def measure_voltage(self, params):
        source, value_format = unpack('BB', params)
        in_range(source, 2)
        in_range(value_format, 3)
        millivolts = SUPPLY_MV if source == 1 else self.adc_mv
        values = [struct.pack('<I', millivolts), struct.pack('<f', millivolts),
                  struct.pack('<f', millivolts / 1000.0)]
        self.send(ACK, values[value_format])

    def measure_temperature(self, params):
        value_format, = unpack('B', params)
        in_range(value_format, 6)
        fahrenheit = DIE_CELSIUS * 9 / 5 + 32
        values = [struct.pack('<i', round(DIE_CELSIUS * 1000)), struct.pack('<f', DIE_CELSIUS * 1000),
                  struct.pack('<f', DIE_CELSIUS), struct.pack('<i', round(fahrenheit * 1000)),
                  struct.pack('<f', fahrenheit * 1000), struct.pack('<f', fahrenheit)]
        self.send(ACK, values[value_format])

    def set_idac_current(self, params):
        value_format, _ = unpack('B4s', params)
        in_range(value_format, 3)
        self.send(ACK)

    def enable_comparator(self, params):
        reference, output_pin, edge, _ = unpack('BBBB', params)
        in_range(reference, 3)
        in_range(output_pin, 3)
        in_range(edge, 4)
        self.send(ACK)

    def enable_pwm(self, params):
        pin, duty_cycle, value_format, _ = unpack('BBB4s', params)
        in_range(pin, 4)
        in_range(duty_cycle - 1, 99)
        in_range(value_format, 4)
        self.send(ACK)

    def set_iv(self, params):
        unpack('16s', params)
        self.send(ACK)
        self.iv = params

    def set_key(self, params):
        unpack('16s', params)
        self.send(ACK)
        self.key = params

    def read_iv(self, params):
        unpack('', params)
        self.send(ACK, self.iv)

    def read_key(self, params):
        unpack('', params)
        self.send(ACK, self.key)


def main():
    parser = argparse.ArgumentParser(description='Stand-in B1 module on a pseudo-terminal.')
    parser.add_argument('port', help='path at which to link the terminal, such as /dev/ttyUSB9')
    parser.add_argument('--tag', type=bytes.fromhex, help='UID of the tag in the field, in hex')
    parser.add_argument('--tag-type', type=int, default=0, help='type code of that tag')
    parser.add_argument('--adc', type=int, default=1200, help='voltage on the ADC pin in mV')
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    module = Module(master, args.tag, args.tag_type, args.adc)
    try:
        while True:
            ready, _, _ = select.select([master], [], [], FRAME_TIMEOUT / 10)
            if ready:
                module.feed(os.read(master, 4096))
            module.check_timeout()
    except KeyboardInterrupt:
        pass
    finally:
        os.unlink(args.port)


if __name__ == '__main__':
    main()
