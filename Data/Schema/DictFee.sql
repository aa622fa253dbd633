CREATE TABLE DictFee (
  Id bigint PRIMARY KEY,
  FeeName varchar,
  InspPrice2 numeric,
  InspPrice3 numeric,
  InspPrice1 numeric,
  Status smallint,
  WbCode varchar,
  PyCode varchar,
  FeeSname varchar,
  ProvinceId smallint,
  InspPrice4 numeric,
  InspPrice5 numeric,
  InspPrice2s numeric,
  InspPrice1s numeric,
  DisType integer,
  RateId bigint,
  Code varchar
);
