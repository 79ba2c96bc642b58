-- 考勤计算用到的表。SQL Server 与 MariaDB 都能执行。

create table kqSource (
    FId int,
    FEmpId varchar(20),
    FDateTime datetime,
    FIfLogout int
);

create table kqSourceQk (
    FId int,
    FEmpId varchar(20),
    FDateTime datetime
);

create table kqResult (
    FDate datetime,
    FEmpId varchar(20),
    FDayType varchar(10),
    FHolidayType varchar(10),
    G_qkcs int,
    G_jrts int,
    FLockStatus int,
    FCreator varchar(50),
    FCreateDate datetime
);

create table kqPaiBan (
    FEmpId varchar(20),
    FYYMM varchar(6),
    WS1 varchar(20),
    WS2 varchar(20),
    WS3 varchar(20),
    WS4 varchar(20),
    WS5 varchar(20),
    WS6 varchar(20),
    WS7 varchar(20),
    WS8 varchar(20),
    WS9 varchar(20),
    WS10 varchar(20),
    WS11 varchar(20),
    WS12 varchar(20),
    WS13 varchar(20),
    WS14 varchar(20),
    WS15 varchar(20),
    WS16 varchar(20),
    WS17 varchar(20),
    WS18 varchar(20),
    WS19 varchar(20),
    WS20 varchar(20),
    WS21 varchar(20),
    WS22 varchar(20),
    WS23 varchar(20),
    WS24 varchar(20),
    WS25 varchar(20),
    WS26 varchar(20),
    WS27 varchar(20),
    WS28 varchar(20),
    WS29 varchar(20),
    WS30 varchar(20),
    WS31 varchar(20)
);

create table kqAttOvertime (
    FEmpId varchar(20),
    FStartDate datetime
);

create table empInfo (
    FCode varchar(20),
    FName varchar(50),
    FLeaveDate datetime
);

create table kqHoliday (
    FDate datetime,
    FType varchar(10)
);

create table kqCalculate_Temp_CalculateCondition (
    FDate varchar(10),
    FEmpId varchar(20),
    FIfCalculate int,
    FCreator varchar(50),
    FCreateDate datetime
);

create table kqCalculate_Temp_kqSource (
    FId int,
    FEmpId varchar(20),
    FDateTime datetime,
    isSource int,
    FCreator varchar(50),
    FCreateDate datetime
);

create table kqCalculate_Temp_kqPaiBanResult (
    FEmpId varchar(20),
    FDateTime varchar(10),
    WS varchar(20),
    FBanCiXh int,
    FSbTime varchar(19),
    FSbMinTime varchar(19),
    FSbMaxTime varchar(19),
    FXbTime varchar(19),
    FXbMinTime varchar(19),
    FXbMaxTime varchar(19),
    FZsj int,
    FIfSbNotDk int,
    FIfXbNotDk int,
    FIfPunch int,
    Fbcjbqq varchar(10),
    Fbcjbqq_LieBie varchar(20),
    FBillNo varchar(50),
    FEntryId int,
    FIfKg int,
    FIfTqjb int,
    FTqJbMaxSj int,
    FIfChiDao int,
    FIfZaoTui int,
    FIfTcjb int,
    FTcJbMaxSj int,
    FJiaBan int,
    FSjSj int,
    FIfJbkh int,
    FIfJbkq int,
    FXiuXi int,
    FXxTime varchar(19),
    FIfJcsjJjb int,
    FIfJcsjFd int,
    FIfJcsjOverStandardTimeBjjb int,
    FJcsj int,
    FFdMinTime int,
    FFdMaxTime int,
    FIfJbkq_DiaoBan int,
    FIfTxkq_DiaoBan int,
    QQStartTime varchar(19),
    QQEndTime varchar(19),
    QQNo varchar(20),
    QQType varchar(50),
    QQStartTime2 varchar(19),
    QQEndTime2 varchar(19),
    QQNo2 varchar(20),
    QQType2 varchar(50),
    QQStartTime3 varchar(19),
    QQEndTime3 varchar(19),
    QQNo3 varchar(20),
    QQType3 varchar(50),
    FCreator varchar(50)
);

create table kqCalculate_Temp_kqPaiBanResult_New (
    FEmpId varchar(20),
    FDateTime varchar(10),
    WS varchar(20),
    FBanCiXh int,
    FSbTime varchar(19),
    FSbMinTime varchar(19),
    FSbMaxTime varchar(19),
    FXbTime varchar(19),
    FXbMinTime varchar(19),
    FXbMaxTime varchar(19),
    FZsj int,
    FIfSbNotDk int,
    FIfXbNotDk int,
    FIfPunch int,
    Fbcjbqq varchar(10),
    Fbcjbqq_LieBie varchar(20),
    FBillNo varchar(50),
    FEntryId int,
    FIfKg int,
    FIfTqjb int,
    FTqJbMaxSj int,
    FIfChiDao int,
    FIfZaoTui int,
    FIfTcjb int,
    FTcJbMaxSj int,
    FJiaBan int,
    FSjSj int,
    FIfJbkh int,
    FIfJbkq int,
    FXiuXi int,
    FXxTime varchar(19),
    FIfJcsjJjb int,
    FIfJcsjFd int,
    FIfJcsjOverStandardTimeBjjb int,
    FJcsj int,
    FFdMinTime int,
    FFdMaxTime int,
    FIfJbkq_DiaoBan int,
    FIfTxkq_DiaoBan int,
    QQStartTime varchar(19),
    QQEndTime varchar(19),
    QQNo varchar(20),
    QQType varchar(50),
    QQStartTime2 varchar(19),
    QQEndTime2 varchar(19),
    QQNo2 varchar(20),
    QQType2 varchar(50),
    QQStartTime3 varchar(19),
    QQEndTime3 varchar(19),
    QQNo3 varchar(20),
    QQType3 varchar(50),
    FCreator varchar(50),
    FIfQQ int,
    FQQNo varchar(10),
    FQQType varchar(20),
    FCreateDate datetime
);

create table kqCalculate_Temp_qq (
    FEmpId varchar(20),
    FTypeNo varchar(20),
    FTypeName varchar(50),
    FIfPunch int,
    FStartDateTime varchar(19),
    FEndDateTime varchar(19),
    FCreator varchar(50)
);

create table kqCalculate_Temp_kqResult (
    FEmpId varchar(20),
    FDate varchar(10),
    FHolidayType varchar(10),
    FCreator varchar(50)
);
