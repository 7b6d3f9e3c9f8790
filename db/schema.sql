create table tb_company(id int, comname varchar(100));
create table tb_operator(operatorid int, companyid int, operatorcode varchar(20), operatorname varchar(50), operatortype int);
create table tb_pricetype(pricetypeid int, companyid int, pricename varchar(50), price float, priceunit varchar(20),
  prevalue float, alarmvalue float, inputvalue float, pricerec int);
create table tb_user(userid int, companyid int, userno varchar(20), username varchar(50), phone varchar(30),
  mobile varchar(30), address varchar(100), etc varchar(200), housetype int);
create table tb_timingplan(id int, companyid int, planname varchar(50), etc varchar(200), week varchar(50), time varchar(20));
create table tb_GivingPlan(ConcentratorID int, planid int, companyid int);
create table tb_areacode(id int, companyid int, p_id int, text varchar(50), value int, type int);
create table tb_areas(id int, companyid int, name varchar(50));
create table tb_concentrator(conid int, companyid int, connumber varchar(20), contype int, sim varchar(20),
  scdate datetime, azdate datetime, areaid int, address varchar(100), etc varchar(200),
  isplan int default 0, planstate int default 0);
create table tb_meter(meterid int, companyid int, meterno varchar(20), conid int, userid int, areaid int,
  metertype int, protocol int, channelid int, scdate datetime, azdate datetime,
  address varchar(100), etc varchar(200), brate int, isplan int default 0, planstate int default 0,
  tapplan int default 0, tapplanstate int default 0);
create table tb_sale(saleid int, companyid int, meterid int, WRITEDATE datetime, saletype int,
  filed1 float, filed2 float, filed3 float, filed4 float, filed5 float, filed6 float, filed7 float, filed8 float, filed9 float,
  filed21 float, dw1 varchar(20), dw2 varchar(20), dw3 varchar(20), dw4 varchar(20), c1 varchar(20));
create table tb_Charge(ChargeID int, CompanyID int, ConID int, MeterID int, UserID int, PriceTypeID int,
  ChargeType int, ChargeTimes int, SaleValue float, Price float, SaleMoney float,
  ChargeDateTime datetime, Backup1 varchar(200));
create table tb_conlog(id int, companyid int, conid int, logtime datetime, logtext varchar(500));
