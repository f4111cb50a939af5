-- 数据库结构 (T-SQL). SQL Server 替身 (stubs/) 在新建数据库文件时执行本文件.
-- MHCMember: 游戏账号
create table chr_log_info (
    id_idx int identity(1,1), propid int, id_loginid varchar(32), id_passwd varchar(32), sta_num tinyint,
    id_regdate datetime, id_eday datetime, game_in_date datetime, game_out_date datetime, total_game_time bigint,
    type_num tinyint, id_real tinyint, n_billtype char(10), remain_time int, UserLevel tinyint, WebGold int,
    WebLevel int, WebCommendID varchar(50), WebCommendGift int, WebRegIP varchar(50), WebSex varchar(50),
    WebEmail varchar(50), WebKey varchar(50), WebBank bigint, Paodian int, sygold int, webyuanbao int, yuanbaoPoint int);
-- MHLOG: 参加活动的记录, 错误日志, 并发标志
create table ActionTable (PROPID int, CHARACTER_IDX int, CHARACTER_NAME nvarchar(32), createtime datetime);
create table event_info (id_loginid varchar(32), info nvarchar(100), ex nvarchar(1000), createtime datetime);
create table concurrency_info (flg int, createtime datetime);
-- MHGAME: 角色与道具
create table TB_CHARACTER (CHARACTER_IDX int, USER_IDX int, CHARACTER_NAME nvarchar(32), CHARACTER_STANDINDEX int);
create table TB_ITEM (ITEM_DBIDX int identity(1,1), CHARACTER_IDX int, ITEM_IDX int, ITEM_DURABILITY int);
-- MELLETIAMember: Web_SendItem 可发送的道具
create table TB_ITEMLIST (ITEM_IDX int, ITEM_NAME nvarchar(50));
