function Text_NumAlphaKeyPress(e) {
    return /^[a-z0-9]$/i.test(e.key);
}

function CheckDecimal(strComboId, e) {
    return document.getElementById(strComboId).value != '' && (/^\d$/.test(e.key) || e.key == '.' && e.target.value.indexOf('.') < 0);
}
