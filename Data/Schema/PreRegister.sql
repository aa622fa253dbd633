CREATE TABLE PreRegister (
  Id bigint PRIMARY KEY,
  PreId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  DepId integer,
  BarcodeId bigint,
  ApplyId bigint,
  FeeName varchar,
  Price numeric,
  Status smallint
);
