create table if not exists redeempointtype (
  RedeemTypeID int primary key,
  Description varchar(100) not null
);

create table if not exists redeempointsetting (
  RedeemID int primary key,
  RedeemTypeID int not null,
  RedeemName varchar(100) not null,
  RedeemFromDate date not null,
  RedeemToDate date null,
  RedeemPoint int not null,
  CouponVoucherTypeID int not null,
  Description varchar(255) null,
  Activated tinyint not null,
  InputBy int not null,
  UpdateBy int not null,
  InsertDate datetime not null,
  UpdateDate datetime not null,
  Deleted tinyint not null
);
