//教室电脑上的输入：只读文本框点击后从列表中选择、输入数字，或向服务器查询

//从 "项|项|项" 列表中选一项放入文本框
function inputstr(id, list) {
    var items = list.split("|");
    var s = "";
    for (var i = 0; i < items.length; i++) {
        s += (i + 1) + "." + items[i] + "  ";
    }
    var n = parseInt(prompt("请输入序号进行选择：\n" + s, "1"), 10);
    if (n >= 1 && n <= items.length) {
        document.getElementById(id).value = items[n - 1];
    }
}

//输入帐号数字（最多 6 位）
function inputnum(id) {
    var n = prompt("请输入帐号（数字）：", document.getElementById(id).value);
    if (n != null) {
        document.getElementById(id).value = n.replace(/[^0-9]/g, "").substr(0, 6);
    }
}

//向服务器查询，返回回答
function ask(url) {
    var x = new XMLHttpRequest();
    x.open("GET", url, false);
    x.send(null);
    return x.responseText;
}

function val(id) {
    return encodeURIComponent(document.getElementById(id).value);
}

//使用登记（main2.aspx）
function djjc() { inputstr("TextBox3", usertime); }
function djzh() { inputnum("TextBox4"); }
function readTeacherName2() { document.getElementById("TextBox5").value = ask("getteacher.aspx?n=" + val("TextBox4")); }
function checkinput() { document.getElementById("Label1").innerHTML = ask("checklogin.aspx?n=" + val("TextBox1") + "|" + val("TextBox2") + "|" + val("TextBox3")); }
function djsyfs() { inputstr("TextBox6", lesson); }
function djbxsb() { inputstr("TextBox7", repair); }

//信息登记（main3.aspx）
function cregclass1() { inputstr("TextBox3", class1); }
function cregclass2() { inputstr("TextBox4", class2); }
function uregnum() { inputnum("TextBox5"); }
function uregcheckuser() { document.getElementById("Label2").innerText = ask("checkuser.aspx?n=" + val("TextBox5")); }
