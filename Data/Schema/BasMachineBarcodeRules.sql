CREATE TABLE BasMachineBarcodeRules (
  Id integer PRIMARY KEY,
  HspId integer,
  Rule varchar,
  NumDate timestamp,
  Number bigint,
  Name varchar,
  Status smallint,
  BeginOperTime varchar,
  EndOperTime varchar
);
