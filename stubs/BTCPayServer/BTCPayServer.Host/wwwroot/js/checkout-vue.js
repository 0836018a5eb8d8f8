// Stand-in for the BTCPayServer host checkout's shared Vue settings: the QR code options that
// checkout components, the plug-ins' among them, bind as qrOptions.
Vue.mixin({
    computed: {
        qrOptions () {
            return { width: 256, height: 256, margin: 1, color: { dark: '#000', light: '#fff' } };
        }
    }
});
