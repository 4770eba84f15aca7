// Popup frame for the "...Add" pages: a list page opens one with openfwin(url); the page inside closes it with
// window.parent.closefwin(1) after saving (the list then reloads, or runs the page's own fwinSaved()) or closefwin(0).
function openfwin(url, w, h) {
    var d = document.getElementById("fwin");
    if (!d) {
        d = document.createElement("div");
        d.id = "fwin";
        d.style.cssText = "position:absolute;left:30px;top:30px;border:1px solid #789;background:#fff;z-index:100";
        d.innerHTML = "<div style='text-align:right;background:#dde6f0;padding:2px'><a href='javascript:closefwin(0)'>关闭</a></div>"
            + "<iframe id='fwinFrame' name='fwinFrame' frameborder='0'></iframe>";
        document.body.appendChild(d);
    }
    var f = document.getElementById("fwinFrame");
    f.style.width = (w || 700) + "px";
    f.style.height = (h || 460) + "px";
    f.src = url;
    d.style.display = "";
}
function closefwin(n) {
    var d = document.getElementById("fwin");
    if (d) d.style.display = "none";
    if (n == 1 && window.fwinSaved) fwinSaved();
    else if (n == 1) location.href = location.href.split("#")[0];
}
// last selected value of a grid field, or a message when no row is selected
function withSelected(grid, field, fn) {
    grid.GetSelectedFieldValues(field, function (v) {
        if (!v || v.length == 0) alert("请先选择一条记录！");
        else fn(v[v.length - 1]);
    });
}
// answer of an Add page's save callback: "f" is a failure, anything else closes the popup
function saved(result) {
    if (result == "f" || result == "") alert("保存失败！");
    else window.parent.closefwin(1);
}
