CREATE TABLE DictGermAmount (
  Id bigint PRIMARY KEY,
  Status smallint,
  Content varchar,
  GermId integer,
  GermName varchar
);
