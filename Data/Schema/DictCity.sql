CREATE TABLE DictCity (
  Id integer PRIMARY KEY,
  ProvinceId smallint,
  Name varchar
);
