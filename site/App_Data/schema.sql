-- 多媒体教室管理系统的数据库结构（SQLite），列的顺序与页面的 INSERT ... VALUES 一致
CREATE TABLE usert (帐号 TEXT, 密码 TEXT, 姓名 TEXT, 称呼 TEXT, 类型 TEXT);
CREATE TABLE classt (mac TEXT, ip TEXT, 年级 TEXT, 班级 TEXT, 有效 TEXT);
CREATE TABLE usedt (日期 TEXT DEFAULT (datetime('now','localtime')), 使用类型 TEXT, 年级 TEXT, 班级 TEXT, 节次 TEXT, 使用人 TEXT, 登录人 TEXT, 硬件信息 TEXT, 是否解决 TEXT);
CREATE TABLE noticet (id INTEGER PRIMARY KEY AUTOINCREMENT, 公告类型 TEXT, 有效日期 TEXT, 显示标题 TEXT, 显示对象 TEXT, 显示内容 TEXT);
CREATE TABLE costt (日期 TEXT, 物品名称 TEXT, 物品型号 TEXT, 物品数量 TEXT, 物品单价 TEXT, 登记性质 TEXT);
CREATE TABLE repairt (日期 TEXT, 年级 TEXT, 班级 TEXT, 硬件信息 TEXT, 责任对象 TEXT, 解决方案 TEXT);
-- 超级管理帐号 0，密码 123456
INSERT INTO usert VALUES ('0', 'E10ADC3949BA59ABBE56E057F20F883E', '管理员', '管理员', '管理员');
