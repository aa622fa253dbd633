CREATE TABLE BasBarcodeRules (
  Id integer PRIMARY KEY,
  HspId integer,
  BarcodeType smallint,
  Rule varchar,
  NumDate timestamp,
  Number bigint
);
