//选择日期：年/月/日，默认为文本框中的日期或今天
function showcalendar(e, field) {
    var d = new Date();
    var v = prompt("请输入日期（年/月/日）：", field.value || d.getFullYear() + "/" + (d.getMonth() + 1) + "/" + d.getDate());
    if (v != null && /^\d{4}\/\d{1,2}\/\d{1,2}$/.test(v)) {
        field.value = v;
    }
}
