// Stand-in for the BTCPayServer host's page script: the copy buttons (data-clipboard, data-clipboard-target).
document.addEventListener('click', function (e) {
    const button = e.target.closest('[data-clipboard], [data-clipboard-target]');
    if (!button) return;
    const target = button.dataset.clipboardTarget && document.querySelector(button.dataset.clipboardTarget);
    const text = button.dataset.clipboard || (target && (target.value || target.textContent));
    if (text && navigator.clipboard) navigator.clipboard.writeText(text);
});
