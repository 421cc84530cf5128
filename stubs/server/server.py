#!/usr/bin/env python3
# Stand-in for the servers the client programs call, which cannot be had. Listens on 127.0.0.1 only.
# Update server (clHttpControl / updateRalsazo.exe, config.xml's upgradeUrl = http://127.0.0.1:<port>/update):
#   GET /update?type=config           -> the server component list, Serverconfig.xml of the package folder
#   GET /update?type=pack&id=<id>     -> the file that list names for component <id>, with Content-Length
# Filing server (the e-filing server TALSALIA.exe calls; its settings ServerIP/ServerPort point here). Its folder
# (--filing): uploads/ the packages received; notices/<user CN>/ the packages waiting for that user (notices put
# there in the zip layout the client unpacks, and the receipts made here); received/<user CN>/ those the user has
# acknowledged, logged in received.log; numbers.log the application numbers given. Packages are signed on first
# serve (QIANMINGWJ/<QIANMINGXX>, a detached PKCS#7 of list.xml in base64) with --cert/--key, by default a
# certificate made once in the folder (openssl). A receipt (200105) holds list.xml and 200105.xml, the receipt's page
# data (GBK) read from the package received: its request, its files (name, format, size), the signer's name (from the
# signature's certificate, "<code>_<name>"), the signing time (of <X>_ca.txt) and the time received; a new
# application (WENJIANLX 0, no SHENQINGH) gets a new application number: year, kind, serial and check digit, and an
# acceptance notice (200101, "SL<number>") for the signer beside the receipt: list.xml with the number, the filing
# date (the day received) and the package's ZIPBID, by which the client finds the application, and its page, a blank
# TIFF, in <id>.zip holding <id>.zip.
#   GET  /index.jsp                                  -> 200 (connection test)
#   GET  /EApply/select.select?fileName=             -> a new package name; with fileName=<name>.zip (a resend) -> it
#   POST /EApply/fileupLoad.up?fileName=&offset=&fileSize=&CN=   body: the bytes from offset -> "0000:..." until all
#        are in, then "0001:..." when the package (<X>.zip + <X>_ca.txt, the signature of <X>.zip) is accepted and a
#        receipt is made for CN, or "000n:<reason>" when refused
#   GET  /EApply/selectFileList.selectlist?userid=<CN>&fetchtype=  -> <Files><File><FAWENBMC/><FAMINGMC/>
#        <TONGZHISHUMC/><SHENQINGH/></File>...</Files> (texts URL-encoded) of notices/<CN>/
#   GET  /EApply/download.down?fileName=<name>       -> that package
#   POST /EApply/receiverStatus.receiver  userid=&fileName=&sign=  -> "0001:..." when sign is a signature of the package
#        served, which then moves to received/<CN>/; else "000n:<reason>"
#   GET  /downloadHz.hz?zipid=<name>&CN=<CN>         -> <Files><File>receipt package name</File></Files>
import argparse
import base64
import io
import os
import struct
import subprocess
import tempfile
import threading
import time
import xml.etree.ElementTree as ET
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, quote

RECEIPT_CODES = ('200105', '200109', '200603', '200112', '200113')
KIND_DIGITS = {'0': '1', '1': '2', '2': '3', '3': '8', '4': '9'}  # YEWULX -> the kind digit of an application number
lock = threading.Lock()


def send_file(handler, path):
    if not os.path.isfile(path):
        return handler.send_error(404)
    with open(path, 'rb') as f:
        body = f.read()
    handler.send_response(200)
    handler.send_header('Content-Type', 'application/octet-stream')
    handler.send_header('Content-Length', str(len(body)))
    handler.end_headers()
    handler.wfile.write(body)


def update(handler, query):
    folder = handler.server.args.packages
    manifest = os.path.join(folder, 'Serverconfig.xml')
    kind = query.get('type', [''])[0]
    if kind == 'config':
        return send_file(handler, manifest)
    if kind == 'pack':
        cid = query.get('id', [''])[0]
        for component in ET.parse(manifest).getroot().iter('component'):
            if component.get('id') == cid and component.get('file'):
                return send_file(handler, os.path.join(folder, *component.get('file').replace('\\', '/').split('/')))
    handler.send_error(404)


def send_text(handler, text):
    body = text.encode('utf-8')
    handler.send_response(200)
    handler.send_header('Content-Type', 'text/plain; charset=utf-8')
    handler.send_header('Content-Length', str(len(body)))
    handler.end_headers()
    handler.wfile.write(body)


def arg(query, name):
    return query.get(name, [''])[0]


def folder(handler, *parts):
    path = os.path.join(handler.server.args.filing, *parts)
    os.makedirs(path, exist_ok=True)
    return path


def plain(name):
    return name and name not in ('.', '..') and '/' not in name and '\\' not in name


def openssl(*args, data=None):
    return subprocess.run(('openssl',) + args, input=data, stdout=subprocess.PIPE, stderr=subprocess.DEVNULL).returncode == 0


def verify(signature, data):
    # The signer's common name when signature (one line of base64, a detached PKCS#7) is a valid signature of data,
    # else None
    with tempfile.TemporaryDirectory() as tmp:
        with open(os.path.join(tmp, 'data'), 'wb') as f:
            f.write(data)
        try:
            with open(os.path.join(tmp, 'sig'), 'wb') as f:
                f.write(base64.b64decode(signature, validate=True))
        except ValueError:
            return None
        signer = os.path.join(tmp, 'signer')
        if not openssl('cms', '-verify', '-binary', '-noverify', '-inform', 'DER', '-in', os.path.join(tmp, 'sig'),
                       '-content', os.path.join(tmp, 'data'), '-out', os.devnull, '-signer', signer):
            return None
        subject = subprocess.run(['openssl', 'x509', '-in', signer, '-noout', '-subject', '-nameopt',
                                  'utf8,-esc_msb,sname,sep_multiline'], stdout=subprocess.PIPE).stdout.decode('utf-8')
        return next((line.strip()[3:] for line in subject.splitlines() if line.strip().startswith('CN=')), '')


def sign(handler, data):
    args = handler.server.args
    if not args.cert:
        args.cert, args.key = os.path.join(folder(handler), 'server.crt'), os.path.join(folder(handler), 'server.key')
        if not os.path.isfile(args.cert):
            openssl('req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '3650', '-subj', '/CN=filing server',
                    '-keyout', args.key, '-out', args.cert)
    out = subprocess.run(['openssl', 'cms', '-sign', '-binary', '-signer', args.cert, '-inkey', args.key, '-outform', 'DER'],
                         input=data, stdout=subprocess.PIPE, check=True).stdout
    return base64.b64encode(out).decode('ascii')


def list_xml(path):
    with zipfile.ZipFile(path) as z:
        return ET.fromstring(z.read('list.xml'))


def seal(handler, path):
    # Adds the server's signature file that list.xml names, once
    with zipfile.ZipFile(path) as z:
        names, data = z.namelist(), z.read('list.xml')
    name = ET.fromstring(data).findtext('TONGZHISXJ/QIANMINGXX')
    if name and 'QIANMINGWJ/' + name not in names:
        signature = sign(handler, data)
        with zipfile.ZipFile(path, 'a') as z:
            z.writestr('QIANMINGWJ/' + name, signature)


def index(handler, query):
    send_text(handler, 'ok')


def select(handler, query):
    name = arg(query, 'fileName')
    if name:
        return send_text(handler, name)
    with lock:
        handler.server.count += 1
        send_text(handler, time.strftime('%Y%m%d%H%M%S') + '%03d' % (handler.server.count % 1000))


def upload(handler, query):
    name, cn = arg(query, 'fileName'), arg(query, 'CN')
    if not plain(name) or not plain(cn):
        return send_text(handler, '0002:文件名不合法')
    offset, size = int(arg(query, 'offset') or 0), int(arg(query, 'fileSize') or 0)
    part = os.path.join(folder(handler, 'uploads'), name + '.part')
    with lock:
        have = os.path.getsize(part) if os.path.isfile(part) else 0
        if offset > have:
            return send_text(handler, '0004:续传位置不符')
        with open(part, 'r+b' if os.path.isfile(part) else 'wb') as f:
            f.seek(offset)
            f.truncate()
            f.write(handler.body)
        if offset + len(handler.body) < size:
            return send_text(handler, '0000:继续')
    try:
        info = check(part)
    except (ValueError, KeyError, zipfile.BadZipFile, ET.ParseError) as e:
        os.remove(part)
        return send_text(handler, '0003:' + str(e))
    os.replace(part, os.path.join(folder(handler, 'uploads'), name))
    receipt(handler, os.path.splitext(name)[0], cn, info)
    send_text(handler, '0001:接收成功')


def check(path):
    # What an accepted package (<X>.zip signed by <X>_ca.txt, with list.xml inside) tells: its request (QINGQIUXX),
    # and as 'files' the (name, format, size) of each file it lists, 'signer' and 'signed' (the signature's time)
    with zipfile.ZipFile(path) as outer:
        names = outer.namelist()
        inner = next((n for n in names if n.endswith('.zip') and n[:-4] + '_ca.txt' in names), None)
        if inner is None:
            raise ValueError('案卷包中没有签名的数据包')
        data, signature = outer.read(inner), outer.read(inner[:-4] + '_ca.txt').decode('ascii').strip()
        signed = '%04d%02d%02d%02d%02d%02d' % outer.getinfo(inner[:-4] + '_ca.txt').date_time
    signer = verify(signature, data)
    if signer is None:
        raise ValueError('签名验证失败')
    with zipfile.ZipFile(io.BytesIO(data)) as z:
        listing = ET.fromstring(z.read('list.xml'))
        files = [(f.findtext('WENJIANBZ', '').strip(), f.findtext('GESHILX', '').strip().lstrip('.'),
                  z.getinfo(f.findtext('XIANGDUILJ', '').strip().replace('\\', '/')).file_size)
                 for f in listing.iter('BAONEIWJXX')]
    request = listing.find('QINGQIUXX')
    info = {} if request is None else {e.tag: (e.text or '').strip() for e in request}
    info.update(files=files, signer=signer, signed=signed)
    return info


def application_number(handler, kind, now, zipid):
    # The next number of the year and kind, as the office gives it: year, kind digit, 7-digit serial, check digit
    prefix = time.strftime('%Y', now) + KIND_DIGITS[kind]
    log = os.path.join(folder(handler), 'numbers.log')
    with lock:
        given = []
        if os.path.isfile(log):
            with open(log, encoding='utf-8') as f:
                given = [line.split('\t')[0] for line in f]
        digits = prefix + '%07d' % (1 + max((int(n[5:12]) for n in given if n.startswith(prefix)), default=0))
        number = digits + '0123456789X'[sum((i % 8 + 2) * int(d) for i, d in enumerate(digits)) % 11]
        with open(log, 'a', encoding='utf-8') as f:
            f.write('\t'.join((number, zipid, time.strftime('%Y-%m-%d %H:%M:%S', now))) + '\n')
    return number


def notice_list(tzsid, code, name, zipid, info, number, *more):
    # The list.xml of a notice (code, name) about the application of the package zipid (ZIPBID): its id, its
    # attributes (SHUXINGXX: the application's from the package's request info, its number, and more), the dates the
    # client reads from every package it downloads ("19700101" as the client writes an absent one) and the name of
    # its signature file
    root = ET.Element('data-bus')
    ET.SubElement(root, 'TONGZHISID').text = tzsid
    ET.SubElement(root, 'FAWENXLH').text = zipid
    notice = ET.SubElement(root, 'TONGZHISXJ')
    attrs = ET.SubElement(notice, 'SHUXINGXX')
    for tag, text in (('TONGZHISBM', code), ('TONGZHISMC', name), ('ZIPBID', zipid),
                      ('FAMINGMC', info.get('FAMINGMC', '')), ('FAMINGLX', info.get('YEWULX', '')),
                      ('SHENQINGH', number), ('PCTSHENQINGH', info.get('GUOJISQH', '')),
                      ('WEINEIBH', info.get('WEINEIBH', ''))) + more:
        ET.SubElement(attrs, tag).text = text
    extra = ET.SubElement(notice, 'ADDITIONAL')
    for tag in ('GONGBUR', 'JINRUSSR', 'SHOUQUANGGR'):
        ET.SubElement(extra, tag).text = '19700101'
    ET.SubElement(notice, 'QIANMINGXX').text = tzsid + '.txt'
    return ET.tostring(root, encoding='utf-8')


def blank_page(width=827, height=1169, dpi=100):
    # A blank A4 page: an uncompressed bilevel TIFF in one strip, white is zero; the resolutions follow the IFD,
    # then the strip
    row, resolution = (width + 7) // 8, 8 + 2 + 12 * 12 + 4
    entries = ((256, 4, width), (257, 4, height), (258, 3, 1), (259, 3, 1), (262, 3, 0), (273, 4, resolution + 16),
               (277, 3, 1), (278, 4, height), (279, 4, row * height), (282, 5, resolution), (283, 5, resolution + 8),
               (296, 3, 2))
    ifd = struct.pack('<H', len(entries)) + b''.join(struct.pack('<HHII', *e[:2], 1, e[2]) for e in entries)
    return (struct.pack('<2sHI', b'II', 42, 8) + ifd + struct.pack('<IIIII', 0, dpi, 1, dpi, 1)
            + bytes(row * height))


def acceptance(handler, zipid, cn, info, number, now):
    # The acceptance notice (200101) of a new application: its number and filing date, for the package zipid (ZIPBID,
    # by which the client finds the application); list.xml and <id>.zip holding <id>.zip holding its page
    tzsid = 'SL' + number
    listing = notice_list(tzsid, '200101', '受理通知书', zipid, info, number, ('NEIBUBH', info.get('NEIBUBH', '')),
                          ('SHENQINGR', time.strftime('%Y%m%d', now)), ('FAWENR', time.strftime('%Y%m%d', now)))
    pages, inner = io.BytesIO(), io.BytesIO()
    with zipfile.ZipFile(pages, 'w', zipfile.ZIP_DEFLATED) as z:
        z.writestr('00001.tif', blank_page())
    with zipfile.ZipFile(inner, 'w') as z:
        z.writestr(tzsid + '.zip', pages.getvalue())
    with zipfile.ZipFile(os.path.join(folder(handler, 'notices', cn), tzsid + '.zip'), 'w') as z:
        z.writestr('list.xml', listing)
        z.writestr(tzsid + '.zip', inner.getvalue())


def receipt(handler, zipid, cn, info):
    tzsid, anjuanh, now, number = 'HZ' + zipid, 'AJ' + zipid, time.localtime(), info.get('SHENQINGH', '')
    if info.get('WENJIANLX') == '0' and not number and info.get('YEWULX') in KIND_DIGITS:
        number = application_number(handler, info['YEWULX'], now, zipid)
        acceptance(handler, zipid, cn, info, number, now)
    listing = notice_list(tzsid, '200105', '电子申请回执', zipid, info, number, ('ANJUANH', anjuanh),
                          ('FAWENR', time.strftime('%Y-%m-%d', now)))
    # the receipt's page: what was received, from whom, when
    page = ET.Element('data-bus')
    for tag, text in (('SHENQINGH', number), ('ANJIANBH', anjuanh), ('NEIBUBH', info.get('NEIBUBH', '')),
                      ('FAMINGCZMC', info.get('FAMINGMC', '')), ('XINGMINGHMC', info['signer'].split('_', 1)[-1]),
                      ('QIANMINGSJC', info['signed']), ('SHOUDAOSJ', time.strftime('%Y%m%d%H%M%S', now))):
        ET.SubElement(page, tag).text = text
    for name, kind, size in info['files']:
        row = ET.SubElement(ET.SubElement(page, 'SHOUDAOWJ'), 'WENJIANLB')
        for tag, text in (('WENJIANMC', name), ('WENJIANGS', kind), ('WENJIANDX', '%dKB' % -(-size // 1024))):
            ET.SubElement(row, tag).text = text
    with zipfile.ZipFile(os.path.join(folder(handler, 'notices', cn), tzsid + '.zip'), 'w') as z:
        z.writestr('list.xml', listing)
        z.writestr('200105.xml', ET.tostring(page, encoding='GBK'))


def file_list(handler, query):
    root = ET.Element('Files')
    user = arg(query, 'userid')
    if plain(user):
        notices = folder(handler, 'notices', user)
        for name in sorted(os.listdir(notices)):
            attrs = list_xml(os.path.join(notices, name)).find('TONGZHISXJ/SHUXINGXX')
            item = ET.SubElement(root, 'File')
            ET.SubElement(item, 'FAWENBMC').text = quote(name)
            ET.SubElement(item, 'FAMINGMC').text = quote(attrs.findtext('FAMINGMC', ''))
            ET.SubElement(item, 'TONGZHISHUMC').text = quote(attrs.findtext('TONGZHISMC', ''))
            ET.SubElement(item, 'SHENQINGH').text = attrs.findtext('SHENQINGH', '')
    send_text(handler, ET.tostring(root, encoding='unicode'))


def download(handler, query):
    name = arg(query, 'fileName')
    notices = folder(handler, 'notices')
    for user in os.listdir(notices) if plain(name) else []:
        path = os.path.join(notices, user, name)
        if os.path.isfile(path):
            with lock:
                seal(handler, path)
            return send_file(handler, path)
    handler.send_error(404)


def receiver(handler, query):
    form = parse_qs(handler.body.decode('utf-8'))
    user, name = arg(form, 'userid'), arg(form, 'fileName')
    path = os.path.join(folder(handler, 'notices', user), name) if plain(user) and plain(name) else ''
    if not os.path.isfile(path):
        return send_text(handler, '0003:没有该文件')
    with open(path, 'rb') as f:
        if verify(arg(form, 'sign'), f.read()) is None:
            return send_text(handler, '0002:签名验证失败')
    os.replace(path, os.path.join(folder(handler, 'received', user), name))
    with lock, open(os.path.join(folder(handler), 'received.log'), 'a', encoding='utf-8') as log:
        log.write('\t'.join((time.strftime('%Y-%m-%d %H:%M:%S'), user, name, arg(form, 'sign'))) + '\n')
    send_text(handler, '0001:回馈成功')


def receipt_list(handler, query):
    root = ET.Element('Files')
    zipid, cn = arg(query, 'zipid'), arg(query, 'CN')
    if plain(cn):
        notices = folder(handler, 'notices', cn)
        for name in sorted(os.listdir(notices)):
            attrs = list_xml(os.path.join(notices, name)).find('TONGZHISXJ/SHUXINGXX')
            if attrs.findtext('ZIPBID') == zipid and attrs.findtext('TONGZHISBM') in RECEIPT_CODES:
                ET.SubElement(root, 'File').text = name
    send_text(handler, ET.tostring(root, encoding='unicode'))


ROUTES = {'/update': update, '/index.jsp': index, '/EApply/select.select': select, '/EApply/fileupLoad.up': upload,
          '/EApply/selectFileList.selectlist': file_list, '/EApply/download.down': download,
          '/EApply/receiverStatus.receiver': receiver, '/downloadHz.hz': receipt_list}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        route = ROUTES.get(url.path)
        self.body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        if route is None:
            return self.send_error(404)
        route(self, parse_qs(url.query))

    do_POST = do_GET


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=18080)
    parser.add_argument('--packages', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'update'),
                        help='folder with Serverconfig.xml and the component packages it names')
    parser.add_argument('--filing', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'filing'),
                        help='folder of the filing server (uploads/, notices/<CN>/, received/<CN>/)')
    parser.add_argument('--cert', help='PEM certificate the filing server signs with (default: made in the filing folder)')
    parser.add_argument('--key', help='PEM private key of --cert')
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.args = args
    server.count = 0
    server.serve_forever()


if __name__ == '__main__':
    main()
