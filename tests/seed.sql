INSERT INTO Users VALUES ('S1','Sam','S','pw');
INSERT INTO Menu VALUES ('S','Orders',2), ('S','Invoices',1);
INSERT INTO Customer VALUES ('K1','Kay','S1','A',30,1), ('K2','Kim','S1','A',99999,1);
INSERT INTO Product VALUES ('P1','Pen',12.5,'3.00');
INSERT INTO Company VALUES ('C1','Acme');
INSERT INTO Area VALUES ('A','Hill',3);
INSERT INTO ConfigurationData VALUES ('K','V',3);
INSERT INTO MobileOfflineDataSyncSettings VALUES ('K','V',3);
INSERT INTO ScrollMessage VALUES ('M',3);
INSERT INTO Stock VALUES ('C1','P1',7,3);
INSERT INTO UserOrderSeqNumber VALUES ('S1','S',5,3);
INSERT INTO Bill VALUES ('C1',1,2026,'K1','2020-01-01',100,40,3), ('C1',2,2026,'K1','2026-03-01',50,0,3),
    ('C2',9,2026,'K1','2026-03-02',30,30,3), ('C1',3,2026,'K2','2020-01-01',20,20,3);
INSERT INTO BillItem VALUES ('C1',1,2026,'P1',4,25);
