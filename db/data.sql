insert into tb_company(id, comname) values(1, '演示水务公司');
insert into tb_operator(operatorid, companyid, operatorcode, operatorname, operatortype) values(1, 1, '001', '管理员', 1);
