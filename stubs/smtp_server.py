"""Stand-in for the mail provider's SMTP server, for trying and testing the report here.

Listens on 127.0.0.1 at the given port, offers STARTTLS with a self-signed certificate made
at start, accepts any login, and writes each message it receives (recipients, subject,
decoded body) to a new file messageN.txt in the given folder, beside that certificate and
its key. Needs Debian's python3-aiosmtpd and openssl.

Usage: /usr/bin/python3 smtp_server.py PORT FOLDER
"""
import email
import email.policy
import os
import ssl
import subprocess
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


class Handler:
    def __init__(self, folder):
        self.folder = folder
        self.count = 0

    async def handle_DATA(self, server, session, envelope):
        message = email.message_from_bytes(envelope.content, policy=email.policy.default)
        self.count += 1
        path = os.path.join(self.folder, f"message{self.count}.txt")
        with open(path + ".part", "w", encoding="utf-8") as f:
            f.write("To: " + ", ".join(envelope.rcpt_tos) + "\n")
            f.write("Subject: " + str(message["Subject"]) + "\n\n")
            f.write(message.get_body(("plain",)).get_content())
        # Renamed when whole, so a reader never sees half a message.
        os.replace(path + ".part", path)
        return "250 OK"


def tls_context(folder):
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "1",
                    "-subj", "/CN=127.0.0.1", "-keyout", key, "-out", cert],
                   check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    # Mono's SmtpClient offers only TLS 1.0.
    context.minimum_version = ssl.TLSVersion.TLSv1
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    context.load_cert_chain(cert, key)
    return context


def main():
    port, folder = int(sys.argv[1]), sys.argv[2]
    os.makedirs(folder, exist_ok=True)
    controller = Controller(Handler(folder), hostname="127.0.0.1", port=port,
                            tls_context=tls_context(folder), require_starttls=True,
                            authenticator=lambda *args: AuthResult(success=True))
    controller.start()
    print(f"listening on 127.0.0.1:{port}", flush=True)
    try:
        threading.Event().wait()
    except KeyboardInterrupt:
        controller.stop()


if __name__ == "__main__":
    main()
