CREATE TABLE CenterGdisDetail (
  Id bigint PRIMARY KEY,
  Status smallint,
  DictFeeId bigint,
  GdisId bigint,
  Price numeric,
  "order" integer
);
