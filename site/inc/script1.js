//在首页的框架中显示 inc/mainN.aspx：1 公告信息，2 使用登记，3 信息登记
function gom(n) {
    document.getElementById("mainframe").src = "inc/main" + n + ".aspx";
}
