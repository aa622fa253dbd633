CREATE TABLE DictGermClass (
  Id smallint PRIMARY KEY,
  Name varchar,
  Status smallint,
  WhonetOrgType varchar,
  GermSubject smallint,
  EngName varchar
);
