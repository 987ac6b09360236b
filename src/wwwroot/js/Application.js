import { Terminal } from "../lib/@xterm/xterm/lib/xterm.mjs";

/**
 * Joins an xterm.js terminal in #terminal to the shell behind dataUrl; Reset Terminal connects it to a fresh shell.
 */
export class Application {
    constructor(connectionId, hostName, dataUrl, minui) {
        const terminal = new Terminal();
        let socket;
        const setState = (connection, kind, state) => {
            this.currentConnection = connection;
            $("#btnReset").prop("disabled", !connection);
            if (minui)
                window.chrome.webview.postMessage({ 'status': state + hostName });
            else
                $("#alert_placeholder").html('<div class="alert alert-' + kind + '">' + state + hostName + '</div>');
        };
        const connect = () => {
            socket = new WebSocket(dataUrl);
            socket.binaryType = "arraybuffer";
            socket.onopen = () => setState(connectionId, "success", "Connected to ");
            socket.onclose = () => setState(undefined, "danger", "Disconnected from ");
            socket.onmessage = event => terminal.write(new Uint8Array(event.data));
        };
        terminal.open(document.getElementById("terminal"));
        terminal.onData(data => socket.send(data));
        $("#btnReset").click(() => {
            socket.onclose = null;
            socket.close();
            terminal.reset();
            connect();
        });
        connect();
    }
}
