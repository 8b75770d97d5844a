// Client functions that the code-behind registers as startup scripts: messages, tabs and field groups.
// Tabs are elements with class "pde-tab", ids tab1, tab2, ... and a title shown in the tab bar; field groups are marked by a class
// (waras, wnames, dnames, tapshil, edit-div) on the element that holds them.
function pdeMessage(kind, text) {
    var box = document.getElementById('pdeMessage');
    if (!box) {
        box = document.createElement('div');
        box.id = 'pdeMessage';
        document.body.insertBefore(box, document.body.firstChild);
    }
    box.className = kind;
    box.innerHTML = text;
    box.style.display = 'block';
}
function ShowErrorMesage(msg) { pdeMessage('error', msg); }
function ShowSuccessMesage(msg) { pdeMessage('success', msg); }
// Shown after a form's final submit: leads on to frm_print (the stored-application SMS, the receipt and the print).
function ShowEntrySuccessMesage(msg) { pdeMessage('success', msg + '<br/><a id="pdePrint" href="frm_print.aspx">पोच पावती / अर्ज प्रिंट</a>'); }
function ShowPopup(title, body) { pdeMessage('popup', '<b>' + title + '</b><br/>' + body); }

function pdeTabs() { return document.querySelectorAll('.pde-tab'); }
function pdeShowTab(id) {
    if (!document.getElementById(id)) return; // called before the tabs are on the page: nothing to switch
    var tabs = pdeTabs();
    for (var i = 0; i < tabs.length; i++) tabs[i].style.display = tabs[i].id == id ? 'block' : 'none';
    try { sessionStorage.setItem('pdeTab:' + location.pathname, id); } catch (e) { }
}
function pdeCurrentTab() {
    var tabs = pdeTabs();
    for (var i = 0; i < tabs.length; i++) if (tabs[i].style.display != 'none') return i;
    return 0;
}
function setTab(show, hide) { pdeShowTab(show); }
function setTab1(show, hide) { pdeShowTab(show); }
function setTab2(show, hide) { pdeShowTab(show); }
function btnNextClick() {
    var tabs = pdeTabs(), next = pdeCurrentTab() + 1;
    if (next < tabs.length) pdeShowTab(tabs[next].id);
}
function btnNextClick1() { pdeShowTab('tab2'); }
function btnNextClick2() { pdeShowTab('tab3'); }
function btnNextClick3() { pdeShowTab('tab4'); }
function setApplnID(id) {
    var label = document.getElementById('pdeApplnId');
    if (label) label.innerHTML = id;
}

function pdeGroup(cls, enabled, clear) {
    var groups = document.querySelectorAll('.' + cls);
    for (var g = 0; g < groups.length; g++) {
        var fields = groups[g].querySelectorAll('input, select, textarea');
        for (var i = 0; i < fields.length; i++) {
            if (enabled !== null) fields[i].disabled = !enabled;
            if (clear && fields[i].type != 'hidden' && fields[i].type != 'submit' && fields[i].type != 'button') {
                if (fields[i].tagName == 'SELECT') fields[i].selectedIndex = 0; else fields[i].value = '';
            }
        }
    }
}
function enableWarasDivs() { pdeGroup('waras', true, false); }
function disableWarasDivs() { pdeGroup('waras', false, false); }
function enableWnames() { pdeGroup('wnames', true, false); }
function disableWnames() { pdeGroup('wnames', false, false); }
function clearWnames() { pdeGroup('wnames', null, true); }
// The applicant is an heir: enables the heir name fields and fills them with the applicant's names.
function setWnames() {
    pdeGroup('wnames', true, false);
    var from = ['txtApplicantFName', 'txtApplicantMName', 'txtApplicantLName', 'txtApplicantTopanName'], to = ['txtWFname', 'txtWMname', 'txtWLname', 'txtWTopanName'];
    for (var i = 0; i < from.length; i++) {
        var a = document.getElementById(from[i]), w = document.getElementById(to[i]);
        if (a && w) w.value = a.value;
    }
}
function enableDnames() { pdeGroup('dnames', true, false); }
function disableDnames() { pdeGroup('dnames', false, false); }
function clearDnames() { pdeGroup('dnames', null, true); }
function enableTapshilDiv() { pdeGroup('tapshil', true, false); }
function disableTapshilDiv() { pdeGroup('tapshil', false, false); }
function enableEditDivs() { pdeGroup('edit-div', true, false); }
function disableEditDivs() { pdeGroup('edit-div', false, false); }

window.addEventListener('DOMContentLoaded', function () {
    var tabs = pdeTabs();
    if (!tabs.length) return;
    var nav = document.createElement('div');
    for (var i = 0; i < tabs.length; i++) {
        var link = document.createElement('a');
        link.href = '#'; link.innerHTML = tabs[i].title || tabs[i].id; link.setAttribute('data-tab', tabs[i].id);
        link.onclick = function () { pdeShowTab(this.getAttribute('data-tab')); return false; };
        nav.appendChild(link); nav.appendChild(document.createTextNode(' | '));
    }
    tabs[0].parentNode.insertBefore(nav, tabs[0]);
    var saved = null;
    try { saved = sessionStorage.getItem('pdeTab:' + location.pathname); } catch (e) { }
    pdeShowTab(saved && document.getElementById(saved) ? saved : tabs[0].id);
});
// Warns before the session times out (frm_Ikrar passes the milliseconds left).
function Timer(ms) { setTimeout(function () { ShowErrorMesage('Session is about to expire. Please save your work.'); }, parseInt(ms, 10)); }
// Fills the years box from a dd/MM/yyyy date of birth (frm_varas heirs).
function pdeAgeFromDob(box, yearsId) {
    var p = box.value.split('/');
    if (p.length != 3) return;
    var dob = new Date(p[2], p[1] - 1, p[0]), now = new Date();
    var age = now.getFullYear() - dob.getFullYear();
    if (now.getMonth() < dob.getMonth() || (now.getMonth() == dob.getMonth() && now.getDate() < dob.getDate())) age--;
    if (!isNaN(age) && age >= 0) document.getElementById(yearsId).value = age;
}
// Posts the files of a file input to an upload handler, then presses the button that refreshes the list.
function pdeUploadFile(inputId, url, refreshId) {
    var input = document.getElementById(inputId);
    if (!input || !input.files.length) return false;
    var data = new FormData();
    for (var i = 0; i < input.files.length; i++) data.append('file' + i, input.files[i]);
    var xhr = new XMLHttpRequest();
    xhr.open('POST', url);
    xhr.onload = function () { document.getElementById(refreshId).click(); };
    xhr.send(data);
    return false;
}
