// Stands in for DevExpress v11.1's client script: one client object per control (a global named by its
// ClientInstanceName, else its ClientID) with the few methods and events the project's pages call.
var dx = (function () {
    var byId = {}, kinds = {};
    function $(id) { return document.getElementById(id); }
    function form() { return document.forms[0]; }
    function quote(s) { return String(s == null ? "" : s).replace(/\\/g, "\\\\").replace(/'/g, "\\'"); }
    // a postback may answer with a file (an export), which leaves the page as it was: clear the event fields it set
    function postBack(template, arg) {
        new Function(template.replace("@@", quote(arg)))();
        later(function () { var f = form(); if (f.__EVENTTARGET) f.__EVENTTARGET.value = ""; if (f.__EVENTARGUMENT) f.__EVENTARGUMENT.value = ""; });
    }
    function later(f) { setTimeout(f, 0); }
    function extend(proto, methods) { for (var k in methods) proto[k] = methods[k]; return proto; }

    function Control(id, name, props, events) {
        this.name = name; this.id = id; this.props = props; this.events = events || {};
        this.uniqueID = props.uniqueID; this.enabled = props.enabled;
        for (var k in props) if (k.indexOf("cp_") == 0) this[k] = props[k];
    }
    extend(Control.prototype, {
        GetMainElement: function () { return $(this.id); },
        raise: function (event, e) { var h = this.events[event]; return h ? h(this, e || {}) : undefined; },
        has: function (event) { return !!this.events[event]; },
        SetVisible: function (v) { var el = this.GetMainElement(); if (el) el.style.display = v ? "" : "none"; },
        GetVisible: function () { var el = this.GetMainElement(); return !!el && el.style.display != "none"; },
        SetClientVisible: function (v) { this.SetVisible(v); },
        GetEnabled: function () { return this.enabled; },
        SetEnabled: function (v) {
            this.enabled = !!v;
            var el = this.GetMainElement();
            if (!el) return;
            var inputs = el.querySelectorAll("input,select,textarea,button");
            for (var i = 0; i < inputs.length; i++) if (inputs[i].type != "hidden") inputs[i].disabled = !v;
            if (el.tagName == "INPUT") el.disabled = !v;
        }
    });

    // ---- editors
    function Edit(id, name, props, events) { Control.call(this, id, name, props, events); this.init(); }
    Edit.prototype = extend(Object.create(Control.prototype), {
        init: function () {
            var self = this, input = this.GetInputElement();
            if (!input) return;
            input.addEventListener("change", function () { self.changed(); });
            input.addEventListener("focus", function (ev) { self.raise("GotFocus", { htmlEvent: ev }); });
            input.addEventListener("blur", function (ev) { self.raise("LostFocus", { htmlEvent: ev }); });
            input.addEventListener("keydown", function (ev) { self.raise("KeyDown", { htmlEvent: ev }); });
            input.addEventListener("keypress", function (ev) { self.raise("KeyPress", { htmlEvent: ev }); });
            input.addEventListener("keyup", function (ev) { self.raise("KeyUp", { htmlEvent: ev }); });
        },
        GetInputElement: function () { return $(this.id + "_I"); },
        GetText: function () { var i = this.GetInputElement(); return i ? i.value : ""; },
        SetText: function (t) { var i = this.GetInputElement(); if (i) i.value = t == null ? "" : String(t); },
        GetValue: function () { var t = this.GetText(); return t === "" ? null : t; },
        SetValue: function (v) { this.SetText(v); },
        Focus: function () { var i = this.GetInputElement(); if (i) i.focus(); },
        SetReadOnly: function (v) { var i = this.GetInputElement(); if (i) i.readOnly = !!v; },
        GetReadOnly: function () { var i = this.GetInputElement(); return !!i && i.readOnly; },
        GetIsValid: function () { return true; },
        Validate: function () { return true; },
        changed: function () {
            var e = { processOnServer: !!this.props.autoPostBack };
            this.raise("TextChanged", e);
            this.raise("ValueChanged", e);
            this.afterChange(e);
            if (e.processOnServer && this.props.autoPostBack) __doPostBack(this.uniqueID, "");
        },
        afterChange: function () { }
    });

    function DateEdit(id, name, props, events) { Edit.call(this, id, name, props, events); }
    DateEdit.prototype = extend(Object.create(Edit.prototype), {
        GetDate: function () {
            var t = this.GetText();
            if (!t) return null;
            var m = /^(\d{4})[-\/](\d{1,2})[-\/](\d{1,2})(?:[ T](\d{1,2}):(\d{2})(?::(\d{2}))?)?/.exec(t);
            if (!m) { var d = new Date(t); return isNaN(d) ? null : d; }
            return new Date(+m[1], +m[2] - 1, +m[3], +(m[4] || 0), +(m[5] || 0), +(m[6] || 0));
        },
        SetDate: function (d) {
            if (!d) { this.SetText(""); return; }
            function p(n) { return (n < 10 ? "0" : "") + n; }
            var s = d.getFullYear() + "-" + p(d.getMonth() + 1) + "-" + p(d.getDate());
            if (this.props.format && this.props.format.indexOf("HH") >= 0) s += " " + p(d.getHours()) + ":" + p(d.getMinutes()) + ":" + p(d.getSeconds());
            this.SetText(s);
        },
        GetValue: function () { return this.GetDate(); },
        SetValue: function (v) { if (v instanceof Date || v == null) this.SetDate(v); else this.SetText(String(v).substring(0, 10)); },
        afterChange: function (e) { this.raise("DateChanged", e); }
    });

    function ButtonEdit(id, name, props, events) { Edit.call(this, id, name, props, events); }
    ButtonEdit.prototype = extend(Object.create(Edit.prototype), {
        buttonClick: function (i) { this.raise("ButtonClick", { buttonIndex: i, processOnServer: false }); }
    });

    function DropDownEdit(id, name, props, events) { ButtonEdit.call(this, id, name, props, events); }
    DropDownEdit.prototype = extend(Object.create(ButtonEdit.prototype), {
        ShowDropDown: function () { var d = $(this.id + "_DDD"); if (d) { d.style.display = "block"; this.raise("DropDown", {}); } },
        HideDropDown: function () { var d = $(this.id + "_DDD"); if (d && d.style.display != "none") { d.style.display = "none"; this.raise("CloseUp", {}); } },
        toggleDropDown: function () { var d = $(this.id + "_DDD"); if (d && d.style.display == "block") this.HideDropDown(); else this.ShowDropDown(); }
    });

    // combo box (a select; a placeholder option marks "nothing chosen") and list box
    function ListEdit(id, name, props, events) { Edit.call(this, id, name, props, events); }
    ListEdit.prototype = extend(Object.create(Edit.prototype), {
        init: function () { },
        options: function () {
            var sel = this.GetInputElement(), list = [];
            if (!sel) return list;
            for (var i = 0; i < sel.options.length; i++) if (!sel.options[i].hasAttribute("data-ph")) list.push(sel.options[i]);
            return list;
        },
        item: function (o, i) { return o ? { index: i, text: o.text, value: o.value } : null; },
        GetItemCount: function () { return this.options().length; },
        GetItem: function (i) { return this.item(this.options()[i], i); },
        GetSelectedIndex: function () { var o = this.options(); for (var i = 0; i < o.length; i++) if (o[i].selected) return i; return -1; },
        SetSelectedIndex: function (i) {
            var o = this.options(); var sel = this.GetInputElement();
            for (var j = 0; j < o.length; j++) o[j].selected = j == i;
            if (i < 0 && sel && sel.tagName == "SELECT" && !sel.multiple) this.placeholder("");
            this.sync();
        },
        placeholder: function (text) {
            var sel = this.GetInputElement();
            var ph = null;
            for (var i = 0; i < sel.options.length; i++) if (sel.options[i].hasAttribute("data-ph")) ph = sel.options[i];
            if (!ph) { ph = document.createElement("option"); ph.setAttribute("data-ph", "1"); ph.value = ""; sel.insertBefore(ph, sel.firstChild); }
            ph.text = text; ph.selected = true;
        },
        GetSelectedItem: function () { var i = this.GetSelectedIndex(); return i < 0 ? null : this.GetItem(i); },
        GetValue: function () { var i = this.GetSelectedItem(); if (i) return i.value; var sel = this.GetInputElement(); return sel && sel.value !== "" ? sel.value : null; },
        SetValue: function (v) {
            var o = this.options();
            for (var i = 0; i < o.length; i++) if (o[i].value == String(v)) { this.SetSelectedIndex(i); return; }
            this.SetSelectedIndex(-1);
        },
        GetText: function () { var i = this.GetSelectedItem(); if (i) return i.text; var t = $(this.id + "_T"); return t ? t.value : ""; },
        SetText: function (t) {
            var o = this.options();
            for (var i = 0; i < o.length; i++) if (o[i].text == t) { this.SetSelectedIndex(i); return; }
            this.SetSelectedIndex(-1);
            if (t) { this.placeholder(t); var h = $(this.id + "_T"); if (h) h.value = t; }
        },
        FindItemByValue: function (v) { var o = this.options(); for (var i = 0; i < o.length; i++) if (o[i].value == String(v)) return this.item(o[i], i); return null; },
        FindItemByText: function (t) { var o = this.options(); for (var i = 0; i < o.length; i++) if (o[i].text == t) return this.item(o[i], i); return null; },
        AddItem: function (text, value) {
            var sel = this.GetInputElement(), o = document.createElement("option");
            o.text = text; o.value = value === undefined || value === null ? text : value;
            var had = this.GetSelectedIndex();
            sel.appendChild(o);
            if (had < 0 && !sel.multiple) { for (var i = 0; i < sel.options.length; i++) if (sel.options[i].hasAttribute("data-ph")) sel.options[i].selected = true; }
            return this.GetItemCount() - 1;
        },
        InsertItem: function (index, text, value) {
            var sel = this.GetInputElement(), o = document.createElement("option"), list = this.options();
            o.text = text; o.value = value === undefined ? text : value;
            sel.insertBefore(o, list[index] || null);
        },
        RemoveItem: function (i) { var o = this.options()[i]; if (o) o.parentNode.removeChild(o); this.sync(); },
        ClearItems: function () { var o = this.options(); for (var i = 0; i < o.length; i++) o[i].parentNode.removeChild(o[i]); if (!this.GetInputElement().multiple) this.placeholder(""); this.sync(); },
        BeginUpdate: function () { }, EndUpdate: function () { },
        sync: function () { var t = $(this.id + "_T"); if (t) { var i = this.GetSelectedItem(); t.value = i ? i.text : ""; } },
        changed: function () {
            this.sync();
            var ph = null, sel = this.GetInputElement();
            if (sel && sel.tagName == "SELECT" && this.GetSelectedIndex() >= 0)
                for (var i = 0; i < sel.options.length; i++) if (sel.options[i].hasAttribute("data-ph") && sel.options[i].text === "") ph = sel.options[i];
            if (ph) ph.parentNode.removeChild(ph);
            var e = { processOnServer: !!this.props.autoPostBack };
            this.raise("SelectedIndexChanged", e);
            this.raise("ValueChanged", e);
            if (e.processOnServer && this.props.autoPostBack) __doPostBack(this.uniqueID, "");
        },
        GetSelectedItems: function () { var r = [], o = this.options(); for (var i = 0; i < o.length; i++) if (o[i].selected) r.push(this.item(o[i], i)); return r; },
        GetSelectedValues: function () { return this.GetSelectedItems().map(function (i) { return i.value; }); },
        SelectAll: function () { var o = this.options(); for (var i = 0; i < o.length; i++) o[i].selected = true; },
        UnselectAll: function () { var o = this.options(); for (var i = 0; i < o.length; i++) o[i].selected = false; },
        SelectIndices: function (a) { var o = this.options(); for (var i = 0; i < a.length; i++) if (o[a[i]]) o[a[i]].selected = true; },
        SelectValues: function (a) { var o = this.options(); for (var i = 0; i < o.length; i++) if (a.indexOf(o[i].value) >= 0) o[i].selected = true; }
    });
    function ComboBox(id, name, props, events) {
        ListEdit.call(this, id, name, props, events);
        var sel = this.GetInputElement(), self = this;
        if (sel) sel.addEventListener("blur", function (ev) { self.raise("LostFocus", { htmlEvent: ev }); });
    }
    ComboBox.prototype = Object.create(ListEdit.prototype);

    function RadioButtonList(id, name, props, events) { Control.call(this, id, name, props, events); }
    RadioButtonList.prototype = extend(Object.create(Control.prototype), {
        radios: function () { var r = [], i = 0, el; while ((el = $(this.id + "_RB" + i++))) r.push(el); return r; },
        GetSelectedIndex: function () { var r = this.radios(); for (var i = 0; i < r.length; i++) if (r[i].checked) return i; return -1; },
        SetSelectedIndex: function (i) { var r = this.radios(); for (var j = 0; j < r.length; j++) r[j].checked = j == i; },
        GetSelectedItem: function () { var i = this.GetSelectedIndex(); return i < 0 ? null : { index: i, value: this.radios()[i].value, text: this.props.items[i][0] }; },
        GetValue: function () { var i = this.GetSelectedItem(); return i ? i.value : null; },
        SetValue: function (v) { var r = this.radios(); for (var j = 0; j < r.length; j++) r[j].checked = r[j].value == String(v); },
        GetItemCount: function () { return this.radios().length; },
        changed: function () { var e = { processOnServer: !!this.props.autoPostBack }; this.raise("SelectedIndexChanged", e); this.raise("ValueChanged", e); if (e.processOnServer && this.props.autoPostBack) __doPostBack(this.uniqueID, ""); }
    });

    function CheckBox(id, name, props, events) { Control.call(this, id, name, props, events); }
    CheckBox.prototype = extend(Object.create(Control.prototype), {
        GetChecked: function () { return $(this.id + "_I").checked; },
        SetChecked: function (v) { $(this.id + "_I").checked = !!v; $(this.id + "_S").value = v ? "C" : "U"; },
        GetValue: function () { return this.GetChecked(); },
        SetValue: function (v) { this.SetChecked(v); },
        GetText: function () { var l = this.GetMainElement().querySelector("label"); return l ? l.textContent : ""; },
        changed: function () {
            $(this.id + "_S").value = this.GetChecked() ? "C" : "U";
            var e = { processOnServer: !!this.props.autoPostBack };
            this.raise("CheckedChanged", e); this.raise("ValueChanged", e);
            if (e.processOnServer && this.props.autoPostBack) __doPostBack(this.uniqueID, "");
        }
    });

    function Label(id, name, props, events) { Control.call(this, id, name, props, events); }
    Label.prototype = extend(Object.create(Control.prototype), {
        GetText: function () { return this.GetMainElement().textContent; },
        SetText: function (t) { this.GetMainElement().textContent = t == null ? "" : String(t); },
        GetValue: function () { return this.GetText(); },
        SetValue: function (v) { this.SetText(v); }
    });

    function HyperLink(id, name, props, events) { Label.call(this, id, name, props, events); }
    HyperLink.prototype = extend(Object.create(Label.prototype), {
        GetNavigateUrl: function () { return this.GetMainElement().getAttribute("href") || ""; },
        SetNavigateUrl: function (u) { this.GetMainElement().setAttribute("href", u); }
    });

    function Image(id, name, props, events) { Control.call(this, id, name, props, events); }
    Image.prototype = extend(Object.create(Control.prototype), {
        GetImageUrl: function () { return this.GetMainElement().getAttribute("src"); },
        SetImageUrl: function (u) { this.GetMainElement().setAttribute("src", u || "data:,"); }
    });

    function Button(id, name, props, events) { Control.call(this, id, name, props, events); }
    Button.prototype = extend(Object.create(Control.prototype), {
        click: function () {
            var e = { processOnServer: this.props.autoPostBack };
            this.raise("Click", e);
            if (e.processOnServer) postBack(this.props.postBack, "");
        },
        DoClick: function () { this.click(); },
        GetText: function () { return this.GetMainElement().value; },
        SetText: function (t) { this.GetMainElement().value = t; },
        Focus: function () { this.GetMainElement().focus(); }
    });

    // ---- callback
    function refreshPostData() {
        var hosts = [window, typeof theForm != "undefined" ? theForm : null, form()];
        for (var i = 0; i < hosts.length; i++) {
            var h = hosts[i];
            if (h && typeof h.WebForm_InitCallback == "function") {
                h.__theFormPostData = ""; h.__theFormPostCollection = [];
                h.WebForm_InitCallback();
                // the framework's list leaves out inputs of the newer types (the date and color editors use them)
                var skip = /^(text|hidden|password|checkbox|radio|button|submit|reset|file|image)$/, els = form().elements;
                for (var j = 0; j < els.length; j++)
                    if (els[j].tagName == "INPUT" && els[j].name && !els[j].disabled && !skip.test(els[j].type))
                        h.__theFormPostData += els[j].name + "=" + encodeURIComponent(els[j].value) + "&";
                return;
            }
        }
    }
    function Callback(id, name, props, events) { Control.call(this, id, name, props, events); }
    Callback.prototype = extend(Object.create(Control.prototype), {
        PerformCallback: function (parameter) {
            parameter = parameter == null ? "" : String(parameter);
            this.raise("BeginCallback", { command: "", parameter: parameter });
            refreshPostData();
            new Function("arg", "ctx", this.props.callback)(parameter, { control: this, parameter: parameter });
        },
        SendCallback: function (parameter) { this.PerformCallback(parameter); },
        InCallback: function () { return false; }
    });
    // Mono's WebForm.js runs a finished callback's handler before it clears that callback from its pending list, and a
    // callback started from the handler makes it run the handler again: so the handlers run once the script is done
    function callbackDone(text, ctx) { later(function () { completed(text, ctx); }); }
    function completed(text, ctx) {
        var s = ctx.control, o;
        try { o = JSON.parse(text); } catch (ex) { o = { error: text }; }
        if (o.error != null) { callbackError(o.error, ctx); return; }
        for (var k in o.cp || {}) s[k] = o.cp[k];
        s.raise("CallbackComplete", { parameter: ctx.parameter, result: o.result });
        s.raise("EndCallback", {});
    }
    function callbackError(message, ctx) {
        var s = ctx.control, e = { message: message, handled: false };
        s.raise("CallbackError", e);
        s.raise("EndCallback", {});
        if (!e.handled && !s.has("CallbackError")) alert(message);
    }

    // ---- hidden field
    function HiddenField(id, name, props, events) {
        Control.call(this, id, name, props, events);
        try { this.values = JSON.parse($(id).value || "{}"); } catch (ex) { this.values = {}; }
    }
    HiddenField.prototype = extend(Object.create(Control.prototype), {
        save: function () { $(this.id).value = JSON.stringify(this.values); },
        Get: function (n) { return this.values.hasOwnProperty(n) ? this.values[n] : null; },
        Set: function (n, v) { this.values[n] = v; this.save(); },
        Add: function (n, v) { this.Set(n, v); },
        Contains: function (n) { return this.values.hasOwnProperty(n); },
        Remove: function (n) { delete this.values[n]; this.save(); },
        Clear: function () { this.values = {}; this.save(); }
    });

    // ---- menus
    function Menu(id, name, props, events) {
        Control.call(this, id, name, props, events);
        var el = this.GetMainElement(), lis = el ? el.querySelectorAll("li") : [];
        for (var i = 0; i < lis.length; i++) (function (li) {
            var sub = li.querySelector(":scope > .dxm-sub");
            if (!sub) return;
            li.addEventListener("mouseenter", function () { sub.style.display = "block"; });
            li.addEventListener("mouseleave", function () { sub.style.display = "none"; });
        })(lis[i]);
    }
    Menu.prototype = extend(Object.create(Control.prototype), {
        li: function (path) { return this.GetMainElement().querySelector("li[data-path='" + path + "']"); },
        item: function (path) {
            var self = this, li = this.li(path);
            if (!li) return null;
            var parts = path.split(".");
            return {
                name: this.props.items[path] || li.getAttribute("data-name"), index: +parts[parts.length - 1], path: path,
                GetText: function () { return li.querySelector("a").textContent; },
                SetText: function (t) { li.querySelector("a").textContent = t; },
                SetVisible: function (v) { li.style.display = v ? (self instanceof PopupMenu ? "" : "inline-block") : "none"; },
                GetVisible: function () { return li.style.display != "none"; },
                SetEnabled: function (v) { li.querySelector("a").style.color = v ? "" : "#999"; li.setAttribute("data-disabled", v ? "" : "1"); },
                GetEnabled: function () { return li.getAttribute("data-disabled") != "1"; }
            };
        },
        GetItemByName: function (n) { for (var p in this.props.items) if (this.props.items[p] == n) return this.item(p); return null; },
        GetItem: function (i) { return this.item(String(i)); },
        GetItemCount: function () { return this.GetMainElement().querySelectorAll(":scope > ul > li").length; },
        itemClick: function (path, ev) {
            var item = this.item(path);
            if (!item || !item.GetEnabled()) return false;
            var e = { item: item, processOnServer: this.props.serverClick, htmlElement: this.li(path), htmlEvent: ev };
            this.raise("ItemClick", e);
            if (this.Hide) this.Hide();
            if (e.processOnServer) postBack(this.props.postBack, path);
            return false;
        }
    });
    function PopupMenu(id, name, props, events) {
        Menu.call(this, id, name, props, events);
        var self = this;
        // the element is found when the click happens: it may be rendered after the menu, or again by a postback
        if (props.popupElement) document.addEventListener(props.popupAction == "LeftMouseClick" ? "click" : "contextmenu", function (ev) {
            var target = $(props.popupElement);
            if (!target || !target.contains(ev.target)) return;
            ev.preventDefault(); self.shownBy = ev; self.ShowAtPos(ev.pageX, ev.pageY);
        });
        document.addEventListener("click", function (ev) { var el = self.GetMainElement(); if (el && ev != self.shownBy && !el.contains(ev.target)) self.Hide(); });
    }
    PopupMenu.prototype = extend(Object.create(Menu.prototype), {
        ShowAtPos: function (x, y) { var el = this.GetMainElement(); el.style.left = x + "px"; el.style.top = y + "px"; el.style.display = "block"; this.raise("PopUp", {}); },
        ShowAtElement: function (target) { var r = target.getBoundingClientRect(); this.ShowAtPos(r.left + window.pageXOffset, r.bottom + window.pageYOffset); },
        Show: function () { var t = this.props.popupElement ? $(this.props.popupElement) : null; if (t) this.ShowAtElement(t); else this.ShowAtPos(20, 20); },
        Hide: function () { var el = this.GetMainElement(); if (el && el.style.display != "none") { el.style.display = "none"; this.raise("CloseUp", {}); } },
        SetVisible: function (v) { if (v) this.Show(); else this.Hide(); }
    });

    // ---- tabs
    function PageControl(id, name, props, events) { Control.call(this, id, name, props, events); this.active = props.active; }
    PageControl.prototype = extend(Object.create(Control.prototype), {
        tab: function (i) {
            var self = this, t = this.props.tabs[i];
            if (!t) return null;
            return {
                index: i, name: t.name, tabControl: this,
                GetText: function () { var a = $(self.id + "_T" + i); return a ? a.textContent : t.text; },
                SetText: function (s) { var a = $(self.id + "_T" + i); if (a) a.textContent = s; },
                GetVisible: function () { var a = $(self.id + "_T" + i); return !!a && a.style.display != "none"; },
                SetVisible: function (v) { var a = $(self.id + "_T" + i); if (a) a.style.display = v ? "inline-block" : "none"; if (!v && self.active == i) self.SetActiveTabIndex(self.firstVisible()); },
                GetEnabled: function () { return true; }, SetEnabled: function () { }
            };
        },
        firstVisible: function () { for (var i = 0; i < this.props.tabs.length; i++) { var t = this.tab(i); if (t.GetVisible()) return i; } return -1; },
        GetTab: function (i) { return this.tab(i); },
        GetTabByName: function (n) { for (var i = 0; i < this.props.tabs.length; i++) if (this.props.tabs[i].name == n) return this.tab(i); return null; },
        GetTabCount: function () { return this.props.tabs.length; },
        GetActiveTab: function () { return this.tab(this.active); },
        GetActiveTabIndex: function () { return this.active; },
        SetActiveTab: function (t) { if (t) this.SetActiveTabIndex(t.index); },
        SetActiveTabIndex: function (i, byUser) {
            if (i < 0 || i >= this.props.tabs.length) return;
            if (byUser) { var ce = { tab: this.tab(i), cancel: false }; this.raise("ActiveTabChanging", ce); if (ce.cancel) return; }
            for (var j = 0; j < this.props.tabs.length; j++) {
                var a = $(this.id + "_T" + j), c = $(this.id + "_C" + j);
                if (a) { a.style.background = j == i ? "#fff" : "#e8e8e8"; a.style.fontWeight = j == i ? "bold" : "normal"; }
                if (c) c.style.display = j == i ? "block" : "none";
            }
            this.active = i;
            $(this.id + "_ATI").value = i;
            if (byUser) {
                var e = { tab: this.tab(i) };
                this.raise("TabClick", e);
                this.raise("ActiveTabChanged", e);
            }
        }
    });

    // ---- upload
    function UploadControl(id, name, props, events) { Control.call(this, id, name, props, events); }
    UploadControl.prototype = extend(Object.create(Control.prototype), {
        input: function () { return $(this.id + "_I"); },
        GetText: function () { var i = this.input(); return i && i.files && i.files.length ? i.files[0].name : ""; },
        ClearText: function () { var i = this.input(); if (i) i.value = ""; },
        Upload: function () {
            var self = this, data = new FormData(form());
            data.set("__EVENTTARGET", ""); data.set("__EVENTARGUMENT", "");
            data.append("__DXUPLOAD", this.uniqueID);
            this.raise("FileUploadStart", {});
            var x = new XMLHttpRequest();
            x.open("POST", form().action);
            x.onload = function () {
                var o;
                try { o = JSON.parse(x.responseText); } catch (ex) { o = { isValid: false, errorText: "Upload failed", callbackData: "" }; }
                self.raise("FileUploadComplete", { callbackData: o.callbackData, isValid: o.isValid, errorText: o.errorText });
                self.raise("FilesUploadComplete", { callbackData: o.callbackData, errorText: o.errorText });
            };
            x.onerror = function () { self.raise("FileUploadComplete", { callbackData: "", isValid: false, errorText: "Upload failed" }); };
            x.send(data);
        }
    });

    // ---- grid (its commands post back; selection travels in a hidden input)
    function GridView(id, name, props, events) {
        Control.call(this, id, name, props, events);
        var st = {};
        try { st = JSON.parse($(id + "_S").value); } catch (ex) { }
        this.sel = (st.sel || []).map(String);
        this.paint();
    }
    GridView.prototype = extend(Object.create(Control.prototype), {
        row: function (vi) { var r = this.props.rows; for (var i = 0; i < r.length; i++) if (r[i].vi == vi) return r[i]; return null; },
        tr: function (vi) { return this.GetMainElement().querySelector("tr[data-vi='" + vi + "']"); },
        paint: function () {
            var r = this.props.rows;
            for (var i = 0; i < r.length; i++) {
                var tr = this.tr(r[i].vi);
                if (!tr) continue;
                var selected = this.sel.indexOf(String(r[i].k)) >= 0;
                if (!tr.hasAttribute("data-bg")) tr.setAttribute("data-bg", tr.style.backgroundColor || "");
                tr.style.backgroundColor = selected ? "#cfe3ff" : tr.getAttribute("data-bg");
                var box = tr.querySelector("input.dxgvSelect");
                if (box) box.checked = selected;
            }
        },
        post: function (arg) { postBack(this.props.postBack, arg); },
        values: function (row, fields) {
            var names = String(fields).split(";");
            if (names.length == 1) return row.v[names[0]];
            return names.map(function (f) { return row.v[f]; });
        },
        GetSelectedFieldValues: function (fields, onCallback) {
            var result = [], r = this.props.rows;
            for (var i = 0; i < r.length; i++) if (this.sel.indexOf(String(r[i].k)) >= 0) result.push(this.values(r[i], fields));
            later(function () { onCallback(result); });
        },
        GetSelectedRowCount: function () { return this.sel.length; },
        IsRowSelectedOnPage: function (vi) { var r = this.row(vi); return !!r && this.sel.indexOf(String(r.k)) >= 0; },
        setSelected: function (vi, on) {
            var r = this.row(vi);
            if (!r) return;
            var k = String(r.k), at = this.sel.indexOf(k);
            if (on && at < 0) this.sel.push(k);
            if (!on && at >= 0) this.sel.splice(at, 1);
        },
        selectionChanged: function (vi, on) {
            $(this.id + "_S").value = JSON.stringify({ sel: this.sel });
            this.paint();
            this.raise("SelectionChanged", { visibleIndex: vi, isSelected: on, isAllRecordsOnPage: vi < 0 });
        },
        SelectRowOnPage: function (vi, on) { on = on !== false; this.setSelected(vi, on); this.selectionChanged(vi, on); },
        SelectRows: function (vis, on) {
            on = on !== false;
            if (vis == null) vis = this.props.rows.map(function (r) { return r.vi; });
            if (!(vis instanceof Array)) vis = [vis];
            for (var i = 0; i < vis.length; i++) this.setSelected(vis[i], on);
            this.selectionChanged(-1, on);
        },
        UnselectRows: function (vis) { if (vis == null) { this.sel = []; this.selectionChanged(-1, false); } else this.SelectRows(vis, false); },
        selectClick: function (vi, on, ev) { if (ev) ev.stopPropagation(); this.setSelected(vi, on); this.selectionChanged(vi, on); },
        rowClick: function (vi, ev) { this.raise("RowClick", { visibleIndex: vi, htmlEvent: ev }); },
        rowDblClick: function (vi, ev) { this.raise("RowDblClick", { visibleIndex: vi, htmlEvent: ev }); },
        GetRowKey: function (vi) { var r = this.row(vi); return r ? r.k : null; },
        GetRowValues: function (vi, fields, onCallback) { var r = this.row(vi), self = this; later(function () { onCallback(r ? self.values(r, fields) : null); }); },
        GetVisibleRowsOnPage: function () { return this.props.rows.length; },
        GetTopVisibleIndex: function () { return this.props.rows.length ? this.props.rows[0].vi : -1; },
        GetPageIndex: function () { return this.props.pageIndex; },
        GetPageCount: function () { return this.props.pageCount; },
        IsEditing: function () { return this.props.editing; },
        IsNewRowEditing: function () { return this.props.newRow; },
        AddNewRow: function () { this.post("NEW"); },
        StartEditRow: function (vi) { var r = this.row(vi); if (r) this.post("EDIT|" + r.k); },
        StartEditRowByKey: function (k) { this.post("EDIT|" + k); },
        UpdateEdit: function () { this.post("UPDATE"); },
        CancelEdit: function () { this.post("CANCEL"); },
        DeleteRow: function (vi) { var r = this.row(vi); if (r) this.DeleteRowByKey(r.k); },
        DeleteRowByKey: function (k) { this.post("DELETE|" + k); },
        GotoPage: function (i) { this.post("PAGE|" + i); },
        NextPage: function () { this.GotoPage(this.props.pageIndex + 1); },
        PrevPage: function () { this.GotoPage(this.props.pageIndex - 1); },
        Refresh: function () { this.post("REFRESH"); },
        PerformCallback: function () { this.post("REFRESH"); },
        ApplyFilter: function () { this.post("FILTER"); },
        filterKey: function (ev) { if (ev.keyCode == 13) { this.ApplyFilter(); return false; } return true; },
        GroupBy: function (field) { this.post("GROUP|" + (field || "")); },
        SortBy: function (field) { this.post("SORT|" + field); },
        toggleDetail: function (vi) { var r = this.row(vi); if (r) this.post("DETAIL|" + r.k); }
    });

    // ---- report viewer
    function ReportViewer(id, name, props, events) { Control.call(this, id, name, props, events); }
    ReportViewer.prototype = extend(Object.create(Control.prototype), {
        GotoPage: function (i) { if (i >= 0 && i < this.props.pageCount && i != this.props.pageIndex) postBack(this.props.postBack, String(i)); },
        NextPage: function () { this.GotoPage(this.props.pageIndex + 1); },
        PrevPage: function () { this.GotoPage(this.props.pageIndex - 1); },
        Print: function () {
            var w = window.open("", "_blank");
            w.document.write("<html><head><meta charset='utf-8'></head><body>" + this.GetMainElement().innerHTML + "</body></html>");
            w.document.close(); w.print();
        },
        Refresh: function () { postBack(this.props.postBack, String(this.props.pageIndex)); }
    });

    function DataView(id, name, props, events) { Control.call(this, id, name, props, events); }
    DataView.prototype = Object.create(Control.prototype);

    kinds = {
        TextBox: Edit, ButtonEdit: ButtonEdit, DropDownEdit: DropDownEdit, DateEdit: DateEdit, ComboBox: ComboBox,
        ListBox: ListEdit, RadioButtonList: RadioButtonList, CheckBox: CheckBox, Label: Label, HyperLink: HyperLink,
        Image: Image, Button: Button, Callback: Callback, HiddenField: HiddenField, Menu: Menu, PopupMenu: PopupMenu,
        PageControl: PageControl, UploadControl: UploadControl, GridView: GridView, ReportViewer: ReportViewer, DataView: DataView
    };

    var created = [];
    function create(kind, id, name, props, events) {
        var c = new kinds[kind](id, name, props, events);
        byId[id] = c;
        var current = window[name];
        if (current == null || current instanceof Element || current instanceof HTMLCollection || current instanceof Control) window[name] = c;
        created.push(c);
        if (document.readyState != "loading") c.raise("Init", {});
        return c;
    }
    document.addEventListener("DOMContentLoaded", function () { for (var i = 0; i < created.length; i++) created[i].raise("Init", {}); });

    window.ASPxClientControl = {
        GetControlCollection: function () {
            return { Get: function (n) { return byId[n] || window[n] || null; }, GetByName: function (n) { return window[n] || null; } };
        }
    };

    return { create: create, get: function (id) { return byId[id]; }, callbackDone: callbackDone, callbackError: callbackError };
})();
