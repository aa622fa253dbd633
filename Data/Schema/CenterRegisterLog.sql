CREATE TABLE CenterRegisterLog (
  Id bigint PRIMARY KEY,
  RegisterId bigint,
  OperaTime timestamp,
  OperaName varchar,
  OperaId bigint,
  OperaDepId integer,
  Content varchar,
  Type smallint
);
