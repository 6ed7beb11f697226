//后台页面的输入：点击文本框后从列表中选择或输入数字

//id 结尾为 id 的输入框（母版页中的控件 id 带有前缀）
function obj(id) {
    var es = document.getElementsByTagName("input");
    for (var i = 0; i < es.length; i++) {
        if (es[i].id == id || es[i].id.substr(es[i].id.length - id.length - 1) == "_" + id) {
            return es[i];
        }
    }
    return null;
}

//从 "项|项|项" 列表中选一项放入文本框
function inputstr(id, list) {
    var items = list.split("|");
    var s = "";
    for (var i = 0; i < items.length; i++) {
        s += (i + 1) + "." + items[i] + "  ";
    }
    var n = parseInt(prompt("请输入序号进行选择：\n" + s, "1"), 10);
    if (n >= 1 && n <= items.length) {
        obj(id).value = items[n - 1];
    }
}

//输入帐号数字（最多 6 位）
function inputnum(id) {
    var n = prompt("请输入帐号（数字）：", obj(id).value);
    if (n != null) {
        obj(id).value = n.replace(/[^0-9]/g, "").substr(0, 6);
    }
}

//维护管理（repair.aspx）
function repsoc1() { inputstr("TextBox1", class1); }
function repsoc2() { inputstr("TextBox2", class2); }
function repsyj() { inputstr("TextBox3", repair); }
function repedc1() { inputstr("TextBox5", class1); }
function repedc2() { inputstr("TextBox6", class2); }
function repedyj() { inputstr("TextBox8", repair); }
function repedjj() { inputstr("TextBox9", repairtype); }

//公告信息管理（notice.aspx）
function ggtype() { inputstr("TextBox5", viewway); }
