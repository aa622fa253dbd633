CREATE TABLE InspBatch (
  GenerateType smallint,
  Id bigint PRIMARY KEY,
  Barcode varchar,
  Description varchar,
  Type smallint,
  DeliverOperName varchar,
  DeliverOperId bigint,
  DeliverTime timestamp,
  DeliverDepId integer,
  SignOperName varchar,
  SignOperId bigint,
  SignCreateTime timestamp,
  SignDepId integer,
  CancelId integer,
  SendName varchar,
  SendId bigint,
  HspId integer
);
