CREATE TABLE DictGermMedi (
  GermId integer,
  Id bigint PRIMARY KEY,
  MediId integer,
  Status smallint
);
